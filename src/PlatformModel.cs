/// <summary>
/// Pairs a platform name with a token, both set through the constructor.
/// </summary>
public class PlatformModel
{
    public string platform;
    public string token;

    public PlatformModel(string platform, string token)
    {
        this.platform = platform;
        this.token = token;
    }
}
