/*
 * Gathers shared references in Awake: it finds the goal tab and the input blocker by name, and it
 * takes the audio, text and save components from its own object. The two edit flags are plain
 * public fields that stay false until something sets them.
 */
using UnityEngine;

public class EntityParent : MonoBehaviour
{
    public UIPanelTab GoalBtn;
    public GameObject GeneralInputBlocker;
    public AudioManager audioManager;
    public Localizer localizer;
    public SaveAndLoad saveAndLoad;
    public bool EditButtonsActive;
    public bool EditModeActive;

    void Awake()
    {
        GoalBtn = GameObject.Find("GoalButton").GetComponent<UIPanelTab>();
        GeneralInputBlocker = GameObject.Find("GeneralInputBlocker");
        audioManager = GetComponent<AudioManager>();
        localizer = GetComponent<Localizer>();
        saveAndLoad = GetComponent<SaveAndLoad>();
    }
}
