/*
 * Applies a language to every loaded GameObject whose name is a top-level key of the manager's
 * JSON text asset, by writing the value under the given tag into its Text.
 */
using UnityEngine;
using UnityEngine.UI;
using Newtonsoft.Json.Linq;

public class LocalisationData
    {
    private LocalisationManager localisation;

    public LocalisationData(LocalisationManager localisation)
    {
        this.localisation = localisation;
    }

    public void ChangeLanguage(string languageTag)
    {
        JObject data = JObject.Parse(localisation.localisationFile.text);
        GameObject[] localisationObjects = GameObject.FindObjectsOfType<GameObject>();
        for (int index = 0; index < localisationObjects.Length; index++)
        {
            foreach (var entry in data)
            {
                if (localisationObjects[index].name == entry.Key)
                {
                    // Assumes each matching object has a Text component.
                    localisationObjects[index].GetComponent<Text>().text = (string)data[entry.Key][languageTag];
                }
            }
        }
    }
}
