/*
 * Tracks a tiered progress counter shown as a number and a radial bar, and awards a title when a
 * tier is completed. Start restores the count, bar fill, tier index and last title from
 * PlayerPrefs. Each Fill call then either advances the current tier by one step or, when the bar
 * is nearly full and the count sits exactly at the tier's target, resets both, shows the tier's
 * title and moves on to the next tier. Every change is written to PlayerPrefs at once, so progress
 * survives restarts.
 */
using UnityEngine;
using UnityEngine.UI;

public class diag : MonoBehaviour
{
    /// <summary>
    /// Tier index 0 to 7, saved under "ach"; it selects the target count and step size in Fill, and
    /// any other value makes Fill do nothing.
    /// </summary>
    int ach;
     public Text count_case_krug;
   
	/// <summary>
	/// Shows the title of the last completed tier.
	/// </summary>
	public Text achievment;

    /// <summary>
    /// Radial bar whose fillAmount holds the tier progress that Fill both reads and grows.
    /// </summary>
    public Image circlebar;
    string achievment_krug;
    /// <summary>
    /// Steps taken in the current tier, saved under "counter" and reset to 0 on each award.
    /// </summary>
    public int count;
    public int sum;
    /// <summary>
    /// Loaded from "fill" and copied to the bar once; Fill reads and writes circlebar.fillAmount
    /// directly and never updates this field.
    /// </summary>
    public float fill;
   
    void Start()
    {
        // Missing keys give 0 for the count, fill and tier, so a first run starts tier 0 with an
        // empty bar.
        count = PlayerPrefs.GetInt("counter");
        count_case_krug.text = count.ToString();
        fill = PlayerPrefs.GetFloat("fill");
        circlebar.fillAmount = fill;
        
        ach = PlayerPrefs.GetInt("ach");
        achievment_krug = PlayerPrefs.GetString("achiev");
        achievment.text = achievment_krug;
        
    }
    /// <summary>
    /// Advances progress by one step per call. In each tier the step is 1 divided by the target
    /// count, so the bar reaches about 1 just as the count reaches the target, and the award comes
    /// on the call after that.
    /// </summary>
    public void Fill()
    {
        // Tier 0, worked through: calls 1 to 20 take count from 0 to 20 and the bar from 0 to
        // about 1.0 in steps of 0.05; call 21 finds fill at least 0.99 and count 20, so it awards
        // "Sucker" and moves to tier 1.
        if(ach == 0)
        {
            

                            // Both conditions must hold, and the count must equal the target
                            // exactly rather than exceed it.
                            if (circlebar.fillAmount >= .99f && count == 20)
                        {
                            circlebar.fillAmount = 0;
                            count = 0;
                            count_case_krug.text = count.ToString();
                            achievment.text = "Sucker";
                            // The new tier is saved together with the reset count, fill and title,
                            // so a restart resumes in the new tier.
                            ach++;
                            PlayerPrefs.SetInt("ach", ach);
                            PlayerPrefs.SetInt("counter", count);
                            PlayerPrefs.SetFloat("fill", circlebar.fillAmount);
                            // Saving the title lets Start show it again after a restart.
                            PlayerPrefs.SetString("achiev", achievment.text);
                        }

                        else

                        {

                            // A step call only adds to the bar and count; it gives no award even
                            // when it brings the count to the target.
                            circlebar.fillAmount += 0.05f;
                            count++;
                            count_case_krug.text = count.ToString();
                            PlayerPrefs.SetInt("counter", count);
                            PlayerPrefs.SetFloat("fill", circlebar.fillAmount);
                        }
        }
        else
         if(ach == 1)
        {
            

                            // Tier 1: 50 steps of 0.02; "Beginner" is awarded on the 51st call.
                            if (circlebar.fillAmount >= .99f && count == 50)
                        {
                            circlebar.fillAmount = 0;
                            count = 0;
                            count_case_krug.text = count.ToString();
                            achievment.text = "Beginner";
                            ach ++;
                            PlayerPrefs.SetInt("ach", ach);
                            PlayerPrefs.SetInt("counter", count);
                            PlayerPrefs.SetFloat("fill", circlebar.fillAmount);
                            PlayerPrefs.SetString("achiev", achievment.text);
                        }

                        else

                        {

                            circlebar.fillAmount += 0.02f;
                            count++;
                            count_case_krug.text = count.ToString();
                            PlayerPrefs.SetInt("counter", count);
                            PlayerPrefs.SetFloat("fill", circlebar.fillAmount);
                        }
        }
        else
        if(ach == 2)
        {
            

                            // Tier 2: 100 steps of 0.01, award on call 101.
                            if (circlebar.fillAmount >= .99f && count == 100)
                        {
                            circlebar.fillAmount = 0;
                            count = 0;
                            count_case_krug.text = count.ToString();
                            achievment.text = "Pilferer";
                            ach = 3;
                            PlayerPrefs.SetInt("ach", ach);
                            PlayerPrefs.SetInt("counter", count);
                            PlayerPrefs.SetFloat("fill", circlebar.fillAmount);
                            PlayerPrefs.SetString("achiev", achievment.text);
                        }

                        else

                        {

                            circlebar.fillAmount += 0.01f;
                            count++;
                            count_case_krug.text = count.ToString();
                            PlayerPrefs.SetInt("counter", count);
                            PlayerPrefs.SetFloat("fill", circlebar.fillAmount);
                        }
        }
        else
         if(ach == 3)
        {
            

                            // Tier 3: 500 steps of 0.002, award on call 501.
                            if (circlebar.fillAmount >= .99f && count == 500)
                        {
                            circlebar.fillAmount = 0;
                            count = 0;
                            count_case_krug.text = count.ToString();
                            achievment.text = "Master";
                            ach = 4;
                            PlayerPrefs.SetInt("ach", ach);
                            PlayerPrefs.SetInt("counter", count);
                            PlayerPrefs.SetFloat("fill", circlebar.fillAmount);
                            PlayerPrefs.SetString("achiev", achievment.text);
                        }

                        else

                        {

                            circlebar.fillAmount += 0.002f;
                            count++;
                            count_case_krug.text = count.ToString();
                            PlayerPrefs.SetInt("counter", count);
                            PlayerPrefs.SetFloat("fill", circlebar.fillAmount);
                        }
        }
        else
        if(ach == 4)
        {
            

                            // Tier 4: 1000 steps of 0.001, award on call 1001.
                            if (circlebar.fillAmount >= .99f && count == 1000)
                        {
                            circlebar.fillAmount = 0;
                            count = 0;
                            count_case_krug.text = count.ToString();
                            achievment.text = "Expert";
                            ach = 5;
                            PlayerPrefs.SetInt("ach", ach);
                            PlayerPrefs.SetInt("counter", count);
                            PlayerPrefs.SetFloat("fill", circlebar.fillAmount);
                            PlayerPrefs.SetString("achiev", achievment.text);
                        }

                        else

                        {

                            circlebar.fillAmount += 0.001f;
                            count++;
                            count_case_krug.text = count.ToString();
                            PlayerPrefs.SetInt("counter", count);
                            PlayerPrefs.SetFloat("fill", circlebar.fillAmount);
                        }
        }
        else
         if(ach == 5)
        {
            

                            // Tier 5: 5000 steps of 0.0002, award on call 5001.
                            if (circlebar.fillAmount >= .99f && count == 5000)
                        {
                            circlebar.fillAmount = 0;
                            count = 0;
                            count_case_krug.text = count.ToString();
                            achievment.text = "Titan";
                            ach = 6;
                            PlayerPrefs.SetInt("ach", ach);
                            PlayerPrefs.SetInt("counter", count);
                            PlayerPrefs.SetFloat("fill", circlebar.fillAmount);
                            PlayerPrefs.SetString("achiev", achievment.text);
                        }

                        else

                        {

                            circlebar.fillAmount += 0.0002f;
                            count++;
                            count_case_krug.text = count.ToString();
                            PlayerPrefs.SetInt("counter", count);
                            PlayerPrefs.SetFloat("fill", circlebar.fillAmount);
                        }
        }
        else
        if(ach == 6)
        {
            

                            // Tier 6: 10000 steps of 0.0001, award on call 10001.
                            if (circlebar.fillAmount >= .99f && count == 10000)
                        {
                            circlebar.fillAmount = 0;
                            count = 0;
                            count_case_krug.text = count.ToString();
                            achievment.text = "Monster";
                            ach = 7;
                            PlayerPrefs.SetInt("ach", ach);
                            PlayerPrefs.SetInt("counter", count);
                            PlayerPrefs.SetFloat("fill", circlebar.fillAmount);
                            PlayerPrefs.SetString("achiev", achievment.text);
                        }

                        else

                        {

                            circlebar.fillAmount += 0.0001f;
                            count++;
                            count_case_krug.text = count.ToString();
                            PlayerPrefs.SetInt("counter", count);
                            PlayerPrefs.SetFloat("fill", circlebar.fillAmount);
                        }
        }
        else
         if(ach == 7)
        {
            

                            // Tier 7: 50000 steps of 0.00002, award on call 50001.
                            if (circlebar.fillAmount >= .99f && count == 50000)
                        {
                            circlebar.fillAmount = 0;
                            count = 0;
                            count_case_krug.text = count.ToString();
                            achievment.text = "Safecracker";
                          
                            // Unlike earlier tiers, ach is neither raised nor saved here, so after
                            // "Safecracker" the tier 7 cycle starts again from zero.
                            PlayerPrefs.SetInt("counter", count);
                            PlayerPrefs.SetFloat("fill", circlebar.fillAmount);
                            PlayerPrefs.SetString("achiev", achievment.text);
                        }

                        else

                        {

                            circlebar.fillAmount += 0.00002f;
                            count++;
                            count_case_krug.text = count.ToString();
                            PlayerPrefs.SetInt("counter", count);
                            PlayerPrefs.SetFloat("fill", circlebar.fillAmount);
                        }
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ge()
    {
       
    }


 
}
