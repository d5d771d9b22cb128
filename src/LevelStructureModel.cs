/*
 * Describes a level's layout as a list of sections plus a scale factor that defaults to 1.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using UnityEngine;

public class LevelStructureModel
{
    public List<LevelSectionModel> sections;
    public float levelScale = 1;

    public LevelStructureModel()
    {
        sections = new List<LevelSectionModel>();
    }
}
