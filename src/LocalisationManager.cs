/*
 * Keeps one localisation component alive across scenes. Awake maps the saved language ID to a tag
 * and applies it through LocalisationData, and each later scene load reapplies the active tag.
 * ChangeLanguageToActive saves the ID for the current tag and reloads scene "1".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LocalisationManager : MonoBehaviour
    {
    public TextAsset localisationFile;
    private LocalisationData localisationData;

    public string ActiveLanguageTag { get; set; }

    private void Awake()
    {
        DontDestroyOnLoad(transform.gameObject);

        // With a second instance present, it destroys whichever object GameObject.Find returns
        // under that name.
        if (FindObjectsOfType(GetType()).Length > 1)
        {
            Destroy(GameObject.Find("LocalisationHandler"));
        }

        localisationData = new LocalisationData(this);

        // A missing key reads as 0; 0 and unknown IDs both give en_EN.
        ActiveLanguageTag = GetLanguageByID(PlayerPrefs.GetInt("Language"));
        localisationData.ChangeLanguage(ActiveLanguageTag);
    }

    private string GetLanguageByID(int languageID)
    {
        switch (languageID)
        {
            case 0:
                return "en_EN";
            case 1:
                return "ru_RU";
            case 2:
                return "ua_UA";
            case 3:
                return "po_PO";
            case 4:
                return "cn_CN";
            default:
                return "en_EN";
        }
    }
    /// <summary>
    /// Inverse of GetLanguageByID; unknown tags give 0.
    /// </summary>
    private int GetActiveLanguageID()
    {
        switch (ActiveLanguageTag)
        {
            case "en_EN":
                return 0;
            case "ru_RU":
                return 1;
            case "ua_UA":
                return 2;
            case "po_PO":
                return 3;
            case "cn_CN":
                return 4;
            default:
                return 0;
        }
    }

    public void ChangeLanguageToActive()
    {
        PlayerPrefs.SetInt("Language", GetActiveLanguageID());
        PlayerPrefs.Save();
        SceneManager.LoadScene("1");
    }

    void OnLevelWasLoaded()
    {
        localisationData.ChangeLanguage(ActiveLanguageTag);
    }
}
