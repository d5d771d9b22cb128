/// <summary>
/// Holds the environment, version and user token strings as public fields.
/// </summary>
public class UrlConfig
{
    public string env;
    public string version;
    public string userToken;
}
