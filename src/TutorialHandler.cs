/*
 * Runs an eight-step controls tutorial, with a pointer image on this RectTransform. The counter
 * steps starts at 1. Each input handler, such as Accelerate or Brake, calls Condition only on the
 * step values that expect its input. Condition advances steps and sets state_tutorial, and
 * InstructionPanel pops up the panel with the matching text. Every frame, Update places the
 * pointer for the current state and loops a slide for the gear, reverse and steering states. After
 * the last step, the tutorial saves its done flag and disables itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutorialHandler : MonoBehaviour {
    public enum Tutorial { acceleration, brake, gear, steering, indicator, reverse, complete }
    public Tutorial state_tutorial;
    RectTransform _thisRect;
    public GameObject mg_intrPanel;
    public Text mtext_instr;
    /// <summary>
    /// This is true during a slide; false makes the next Update snap the pointer back to the start
    /// of the slide.
    /// </summary>
    bool mb_startPosi;
    /// <summary>
    /// These are set in the inspector; the gear slide ends at gearSlidePosi, which is also where
    /// the reverse slide starts.
    /// </summary>
    public Vector2 gearSlidePosi;
    public Vector2 steerSlidePosi;
    Vector2 gearSliderUpPosi;
    public int steps;

    void Start() {
        steps = 1;
        state_tutorial = Tutorial.acceleration;

        _thisRect = gameObject.GetComponent<RectTransform>();
        _thisRect.anchoredPosition = gameObject.GetComponent<RectTransform>().anchoredPosition;

        // The value is converted to Vector2, which drops z; it is the top of both gear slides.
        gearSliderUpPosi = new Vector3(-55f, 493f, 0f);

        InstructionPanel();

    }

    void Update() {
        if(state_tutorial != Tutorial.complete) {
            if(state_tutorial == Tutorial.acceleration) {
                _thisRect.anchoredPosition = new Vector3(-60f, 115f, 0f);
            }
            else if(state_tutorial == Tutorial.brake) {
                _thisRect.anchoredPosition = new Vector3(-218f, 70f, 0f);
            }
            else if(state_tutorial == Tutorial.gear) {

                // The flag is not reset when the state changes, so a slide state entered with the
                // flag true starts by sliding from the current position.
                if(!mb_startPosi) {
                    mb_startPosi = true;
                    _thisRect.anchoredPosition = gearSliderUpPosi;
                }
                else {
                    SlideGearDown();
                }


            }
            else if(state_tutorial == Tutorial.steering) {
                if(!mb_startPosi) {
                    mb_startPosi = true;
                    _thisRect.anchoredPosition = new Vector3(-860f, 245f, 0f);
                }
                else {
                    SlideSteerDown();
                }

            }
            else if(state_tutorial == Tutorial.indicator) {
                _thisRect.anchoredPosition = new Vector3(-462f, 93f, 0f);
            }
            else if(state_tutorial == Tutorial.reverse) {

                if(!mb_startPosi) {
                    mb_startPosi = true;
                    _thisRect.anchoredPosition = gearSlidePosi;
                }
                else {
                    SlideGearUp();
                }


            }
        }
    }

    /// <summary>
    /// Step order and the input that triggers each step: 1 accelerate, 2 slider, 3 accelerate, 4
    /// brake, 5 slider, 6 indicator, 7 accelerate, 8 steering; each one moves on to the next
    /// instruction.
    /// </summary>
    public void Condition() {
        if(steps == 1) {
            steps ++;
            ChangeToGear();
        }
        else if(steps == 2) {
            steps++;
            ChangeToAcceleration();

        }
        else if(steps == 3) {
            steps ++;
            ChangeToBrake();
        }
        else if(steps == 4) {
            steps ++;
            ChangeToGearReverse();
        }
        else if(steps == 5) {
            steps ++;
            ChangeToIndicator();
        }
        else if(steps == 6) {
            steps ++;
            ChangeToAcceleration();
        }
        else if(steps == 7) {
            steps ++;
            ChangeToSteering();
        }
        else {
            // Any steps value above 7 ends the tutorial; disabling the Image and this component
            // hides the pointer and stops Update.
            InstructionPanelRemove();
            state_tutorial = Tutorial.complete;
            StaticVariables.sv_tutorialDone = true;
            PlayerPrefs.SetString(GameSaveData.prefs_tutDone, "true");

            gameObject.GetComponent<Image>().enabled = false;
            enabled = false;
        }
    }

    public void ChangeToGear() {
        state_tutorial = Tutorial.gear;
        InstructionPanel();
    }

    public void ChangeToGearReverse() {
        state_tutorial = Tutorial.reverse;
        InstructionPanel();
    }

    public void ChangeToSteering() {
        state_tutorial = Tutorial.steering;
        InstructionPanel();
    }

    public void ChangeToAcceleration() {
        state_tutorial = Tutorial.acceleration;
        InstructionPanel();
    }

    public void ChangeToBrake() {
        state_tutorial = Tutorial.brake;
        InstructionPanel();
    }

    public void ChangeToIndicator() {
        state_tutorial = Tutorial.indicator;
        InstructionPanel();
    }

    public void SlideGearDown() {
        // Lerping by 2.5 times the frame time covers about 4% of the remaining distance per frame
        // at 60 fps, so the pointer eases in without quite arriving; the 1-unit tolerance ends the
        // pass and assumes the target lies below the start.
        _thisRect.anchoredPosition = Vector3.Lerp(_thisRect.anchoredPosition, gearSlidePosi, Time.deltaTime * 2.5f);
        if(_thisRect.anchoredPosition.y <= gearSlidePosi.y + 1f) {
            mb_startPosi = false;
        }
        // This runs on every frame of the slide, so the scale tween starts again and the text is
        // rewritten each frame.
        InstructionPanel();
    }

    public void SlideGearUp() {
        _thisRect.anchoredPosition = Vector3.Lerp(_thisRect.anchoredPosition, gearSliderUpPosi, Time.deltaTime * 2.5f);
        // This ends when the pointer is within 1 unit below gearSliderUpPosi, mirroring
        // SlideGearDown.
        if(_thisRect.anchoredPosition.y >= gearSliderUpPosi.y - 1f) {
            mb_startPosi = false;
        }
        InstructionPanel();
    }

    public void SlideSteerDown() {
        _thisRect.anchoredPosition = Vector3.Lerp(_thisRect.anchoredPosition, steerSlidePosi, Time.deltaTime * 2.5f);
        if(_thisRect.anchoredPosition.y <= steerSlidePosi.y + 1f) {
            mb_startPosi = false;
        }
    }

    public void SliderInput() {
        // The gear slider counts only at steps 2 and 5, and other calls are ignored; the handlers
        // below gate their steps the same way.
        if(steps == 2 || steps == 5) {
            Condition();
        }
    }

    public void SteeringTurned() {
        if(steps == 8) {
            Condition();
        }
    }

    public void Brake() {
        if(steps == 4) {
            Condition();
        }
    }

    public void Accelerate() {
        if(steps == 1 || steps == 3 || steps == 7) {
            Condition();
        }
    }

    public void Indicator() {
        if(steps == 6) {
            Condition();
        }
    }





    public void InstructionPanel() {
        iTween.ScaleTo(mg_intrPanel.gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.5f, "easetype", iTween.EaseType.spring));
        // This restores the text scale that InstructionPanelRemove sets to 0, and the panel
        // springs to full size over 0.5 s.
        mtext_instr.transform.localScale = new Vector2(1f, 1f);

        if(state_tutorial == Tutorial.acceleration) {
            // Step 3 comes right after the gear slide to Reverse, so it shows the backward text.
            if(steps != 3) {
                mtext_instr.text = "Tap and Hold, the acceleration paddle, to move forward, while the gear is on Drive";
            }
            else {
                mtext_instr.text = "Tap and Hold, the acceleration paddle, to move Backward, while the gear is on Reverse";
            }
            // Each comma becomes a line break, so the forward text shows as three lines.
            mtext_instr.text = mtext_instr.text.Replace(",", "\n");

        }
        else if(state_tutorial == Tutorial.brake) {
            mtext_instr.text = "Tap and Hold, the brake paddle, to deccelerate";
            mtext_instr.text = mtext_instr.text.Replace(",", "\n");

        }
        else if(state_tutorial == Tutorial.gear) {
            mtext_instr.text = "Slide down the gear handle, to go to Reverse";
            mtext_instr.text = mtext_instr.text.Replace(",", "\n");

        }
        else if(state_tutorial == Tutorial.steering) {
            mtext_instr.text = "Swipe your finger, around the steering wheel, to steer the vehicle";
            mtext_instr.text = mtext_instr.text.Replace(",", "\n");

        }
        else if(state_tutorial == Tutorial.indicator) {
            mtext_instr.text = "Tap on the indicator to Switch, it On or Off";
            mtext_instr.text = mtext_instr.text.Replace(",", "\n");

        }
        else if(state_tutorial == Tutorial.reverse) {
            mtext_instr.text = "Slide up the gear handle, to go to Drive";
            mtext_instr.text = mtext_instr.text.Replace(",", "\n");

        }

    }

    public void InstructionPanelRemove() {
        mtext_instr.transform.localScale = new Vector2(0f, 0f);
        iTween.ScaleTo(mg_intrPanel.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "easetype", iTween.EaseType.spring));
    }

    public void CallTheMethod(string name) {
        // StartCoroutine with a string finds only an IEnumerator method of that exact name on this
        // component.
        StartCoroutine(name);
    }
}
