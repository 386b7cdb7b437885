/*
 * Tracks a tiered click progression. Each call to Fill advances a radial bar and a click count,
 * and when both reach the current tier's goal it resets them, shows the next title and moves up a
 * tier. Start restores the count, fill, tier and title from PlayerPrefs, and Fill writes every
 * change back at once, so progress survives a restart. The count is kept under the same "counter"
 * key that the generator classes increment on a rebuy.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class Duuuu : MonoBehaviour {
    public Text count_case_krug;
    public Text achievment;
    /// <summary>
    /// Radial bar whose fillAmount is the tier progress; Unity clamps fillAmount to 0..1, so added
    /// steps cannot push it past 1.
    /// </summary>
    public Image circlebar;
    /// <summary>
    /// Title read from "achiev"; it is only used in Start to fill the label.
    /// </summary>
    string achievment_krug;
    /// <summary>
    /// Clicks within the current tier; reset to 0 on each promotion and saved under "counter".
    /// </summary>
    public int count;
    public int sum;
    /// <summary>
    /// Saved fill, read once in Start to restore the bar.
    /// </summary>
    public float fill;
    /// <summary>
    /// Tier index, 0 through 7, saved under "ach"; any other value makes Fill do nothing.
    /// </summary>
    int ach;
    // Use this for initialization
    void Start () {
        // Missing keys read as 0, so a first run starts at tier 0 with no clicks and an empty bar.
        count = PlayerPrefs.GetInt ("counter");
        count_case_krug.text = count.ToString ();
        fill = PlayerPrefs.GetFloat ("fill");
        circlebar.fillAmount = fill;
        ach = PlayerPrefs.GetInt ("ach");
        achievment_krug = PlayerPrefs.GetString ("achiev");
        achievment.text = achievment_krug;
    }
    /// <summary>
    /// Advances the current tier by one step. Each tier pairs a click goal with a fill step of 1
    /// divided by that goal, so the bar fills on the click that reaches the goal and the next call
    /// promotes.
    /// </summary>
    public void Fill() {
        // Tier 0: from an empty bar, 20 calls give count 20 and fill 20 × 0.05 = 1.0; the 21st
        // call passes both tests and awards "Sucker".
        if (ach == 0) {
            // Fill is compared with 0.99, not 1, so a float sum of steps landing just under 1
            // still passes; both tests must hold at once.
            if (circlebar.fillAmount >= 0.99f && count >= 20) {
                circlebar.fillAmount = 0f;
                count = 0;
                count_case_krug.text = count.ToString ();
                achievment.text = "Sucker";
                ach++;
                // Tier, count, fill and title are saved together, so a restart resumes in the new
                // tier with an empty bar.
                PlayerPrefs.SetInt ("ach", ach);
                PlayerPrefs.SetInt ("counter", count);
                PlayerPrefs.SetFloat ("fill", circlebar.fillAmount);
                PlayerPrefs.SetString ("achiev", achievment.text);
            } else {
                // Goal not yet met: one more step. Tier and title are unchanged, so only counter
                // and fill are saved.
                circlebar.fillAmount = circlebar.fillAmount + 0.05f;
                count = count + 1;
                count_case_krug.text = count.ToString ();
                PlayerPrefs.SetInt ("counter", count);
                PlayerPrefs.SetFloat ("fill", circlebar.fillAmount);
            }
        }

        else if (ach == 1) {
            // Tier 1: 50 steps of 0.02 fill the bar; the 51st call awards "Beginner".
            if (circlebar.fillAmount >= 0.99f && count >= 50) {
                circlebar.fillAmount = 0f;
                count = 0;
                count_case_krug.text = count.ToString ();
                achievment.text = "Beginner";
                ach++;
                PlayerPrefs.SetInt ("ach", ach);
                PlayerPrefs.SetInt ("counter", count);
                PlayerPrefs.SetFloat ("fill", circlebar.fillAmount);
                PlayerPrefs.SetString ("achiev", achievment.text);
            } else {
                circlebar.fillAmount = circlebar.fillAmount + 0.02f;
                count = count + 1;
                count_case_krug.text = count.ToString ();
                PlayerPrefs.SetInt ("counter", count);
                PlayerPrefs.SetFloat ("fill", circlebar.fillAmount);
            }
        }

        else if (ach == 2) {
            // Tier 2: 100 steps of 0.01; the 101st call awards "Pilferer".
            if (circlebar.fillAmount >= 0.99f && count >= 100) {
                circlebar.fillAmount = 0f;
                count = 0;
                count_case_krug.text = count.ToString ();
                achievment.text = "Pilferer";
                ach = 3;
                PlayerPrefs.SetInt ("ach", ach);
                PlayerPrefs.SetInt ("counter", count);
                PlayerPrefs.SetFloat ("fill", circlebar.fillAmount);
                PlayerPrefs.SetString ("achiev", achievment.text);
            } else {
                circlebar.fillAmount = circlebar.fillAmount + 0.01f;
                count = count + 1;
                count_case_krug.text = count.ToString ();
                PlayerPrefs.SetInt ("counter", count);
                PlayerPrefs.SetFloat ("fill", circlebar.fillAmount);
            }
        }

        else if (ach == 3) {
            // Tier 3: 500 steps of 0.002 make 1.
            if (circlebar.fillAmount >= 0.99f && count >= 500) {
                circlebar.fillAmount = 0f;
                count = 0;
                count_case_krug.text = count.ToString ();
                achievment.text = "Master";
                ach = 4;
                PlayerPrefs.SetInt ("ach", ach);
                PlayerPrefs.SetInt ("counter", count);
                PlayerPrefs.SetFloat ("fill", circlebar.fillAmount);
                PlayerPrefs.SetString ("achiev", achievment.text);
            } else {
                circlebar.fillAmount = circlebar.fillAmount + 0.002f;
                count = count + 1;
                count_case_krug.text = count.ToString ();
                PlayerPrefs.SetInt ("counter", count);
                PlayerPrefs.SetFloat ("fill", circlebar.fillAmount);
            }
        }

        else if (ach == 4) {
            if (circlebar.fillAmount >= 0.99f && count >= 1000) {
                circlebar.fillAmount = 0f;
                count = 0;
                count_case_krug.text = count.ToString ();
                achievment.text = "Expert";
                ach = 5;
                PlayerPrefs.SetInt ("ach", ach);
                PlayerPrefs.SetInt ("counter", count);
                PlayerPrefs.SetFloat ("fill", circlebar.fillAmount);
                PlayerPrefs.SetString ("achiev", achievment.text);
            } else {
                circlebar.fillAmount = circlebar.fillAmount + 0.001f;
                count = count + 1;
                count_case_krug.text = count.ToString ();
                PlayerPrefs.SetInt ("counter", count);
                PlayerPrefs.SetFloat ("fill", circlebar.fillAmount);
            }
        }

        else if (ach == 5) {
            if (circlebar.fillAmount >= 0.99f && count >= 5000) {
                circlebar.fillAmount = 0f;
                count = 0;
                count_case_krug.text = count.ToString ();
                achievment.text = "Titan";
                ach = 6;
                PlayerPrefs.SetInt ("ach", ach);
                PlayerPrefs.SetInt ("counter", count);
                PlayerPrefs.SetFloat ("fill", circlebar.fillAmount);
                PlayerPrefs.SetString ("achiev", achievment.text);
            } else {
                circlebar.fillAmount = circlebar.fillAmount + 0.0002f;
                count = count + 1;
                count_case_krug.text = count.ToString ();
                PlayerPrefs.SetInt ("counter", count);
                PlayerPrefs.SetFloat ("fill", circlebar.fillAmount);
            }
        }

        else if (ach == 6) {
            if (circlebar.fillAmount >= 0.99f && count >= 10000) {
                circlebar.fillAmount = 0f;
                count = 0;
                count_case_krug.text = count.ToString ();
                achievment.text = "Monster";
                ach = 7;
                PlayerPrefs.SetInt ("ach", ach);
                PlayerPrefs.SetInt ("counter", count);
                PlayerPrefs.SetFloat ("fill", circlebar.fillAmount);
                PlayerPrefs.SetString ("achiev", achievment.text);
            } else {
                circlebar.fillAmount = circlebar.fillAmount + 0.0001f;
                count = count + 1;
                count_case_krug.text = count.ToString ();
                PlayerPrefs.SetInt ("counter", count);
                PlayerPrefs.SetFloat ("fill", circlebar.fillAmount);
            }
        }

        else if (ach == 7) {
            // Last tier: 50000 steps of 0.00002. Promotion resets bar and count and sets
            // "Safecracker" but leaves ach at 7, so "ach" is not rewritten and this tier starts
            // over from zero.
            if (circlebar.fillAmount >= 0.99f && count >= 50000) {
                circlebar.fillAmount = 0f;
                count = 0;
                count_case_krug.text = count.ToString ();
                achievment.text = "Safecracker";
                PlayerPrefs.SetInt ("counter", count);
                PlayerPrefs.SetFloat ("fill", circlebar.fillAmount);
                PlayerPrefs.SetString ("achiev", achievment.text);
            } else {
                circlebar.fillAmount = circlebar.fillAmount + 0.00002f;
                count = count + 1;
                count_case_krug.text = count.ToString ();
                PlayerPrefs.SetInt ("counter", count);
                PlayerPrefs.SetFloat ("fill", circlebar.fillAmount);
            }
        }
    }

    void Update() {

    }
}
