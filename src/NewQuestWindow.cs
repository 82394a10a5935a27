/*
 * Drives a Unity popup that shows randomly chosen localized rhino facts and a new-quest title.
 * Start looks up its buttons, labels and the shared EntityParent by object name, then registers
 * NewQuestClicked on the new-quest tab. RhinoClicked opens the window and raises the general input
 * blocker, NextRhinoFact swaps in another fact, and CloseClicked lowers the tab and blocker again.
 */
using System.Collections.Generic;
using UnityEngine;

public class NewQuestWindow : MonoBehaviour
{
    int current = 1;

    UIPanelTab _newQuestButton;
    public UIPanelTab _rhinoSceneButton;
    UIPanelTab _questButton;
    public SpriteText _questDescription;
    public SpriteText _windowLabel;
    /// <summary>
    /// Start puts a single localized title at index 0, which NewQuestClicked reads.
    /// </summary>
    List<string> _newQuestTitles;
    private EntityParent entityParent;
    public UIActionBtn _closeBtn;
    public UIActionBtn _closeTutorialBtn;
    public UIActionBtn _nextBtn;
    /// <summary>
    /// RhinoClicked resets this to 1 on each opening and NextRhinoFact adds one per further fact.
    /// </summary>
    int FactsViewed;
    bool _windowViewed;

    void Start()
    {
        _questButton = GameObject.Find("GoalButton").GetComponent<UIPanelTab>();
        _rhinoSceneButton = GameObject.Find("RhinoSceneButton").GetComponent<UIPanelTab>();
        _questDescription = this.transform.Find("QuestText").GetComponent<SpriteText>();
        _windowLabel = this.transform.Find("WindowLbl").GetComponent<SpriteText>();
        _closeBtn = this.transform.Find("CloseBtn").GetComponent<UIActionBtn>();
        _closeTutorialBtn = this.transform.Find("CloseTutorialBtn").GetComponent<UIActionBtn>();
        _nextBtn = this.transform.Find("NextBtn").GetComponent<UIActionBtn>();
        _newQuestTitles = new List<string>();
        // entityParent has to be assigned before the title lookup below, which goes through its
        // localizer.
        this.entityParent = GameObject.FindGameObjectWithTag("Entities").GetComponent<EntityParent>();
        _newQuestButton = GameObject.Find("NewQuestButton").GetComponent<UIPanelTab>();
        _newQuestButton.AddInputDelegate(NewQuestClicked);
        _newQuestTitles.Add(entityParent.localizer.GetText("NewQuestTitle"));
        _windowViewed = true;
        FactsViewed = 0;
    }

        public void OpenRealQuestWindow()
    {
        entityParent.GoalBtn.Value = true;
    }

        public void NextRhinoFact()
    {
        entityParent.audioManager.Play("UI/wav/button");
                // Unity's integer Random.Range excludes its maximum, so fact runs from 1 to 44,
                // giving keys RhinoFact1 through RhinoFact44.
                int fact = Random.Range(1,45);
                _windowLabel.Text = entityParent.localizer.GetText("RhinoFactHeader");
                _questDescription.Text = entityParent.localizer.GetText("RhonoFactDefault") + "\n" + entityParent.localizer.GetText("RhinoFact" + fact);
                current++;
                FactsViewed++;
    }

public void CloseClicked()
    {
        // Clearing the tab value and the input blocker undoes what RhinoClicked set when opening.
        _rhinoSceneButton.Value = false;
        entityParent.GeneralInputBlocker.SetActive(false);
        entityParent.audioManager.Play("UI/wav/menu_slider_out");
    }

    void NewQuestClicked(ref POINTER_INFO ptr)
        {
            // Only the release event acts, so a press alone changes nothing.
            if (ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE)
            {
               _windowViewed = true;
                _windowLabel.Text = _newQuestTitles[0];
                
                // Translate works in local space by default, and each release moves the button a
                // further 100 units, e.g. two releases shift it by -200.
                _questButton.transform.Translate(new Vector3(0, -100, 0));
            
            }
            
            
    }
    public void RhinoClicked()
    {
        // The window opens only when neither edit buttons nor edit mode are active.
        if (entityParent.EditButtonsActive == false && entityParent.EditModeActive == false) 
        {
                if(!_windowViewed) 
                {
                _rhinoSceneButton.Value = true;
                entityParent.GeneralInputBlocker.SetActive(true);
                FactsViewed = 1;

                }
                else 
                {
                // This branch fills in a fact, shows the next and close buttons and hides the
                // tutorial close button before raising the blocker.
                FactsViewed = 1;
                int fact = Random.Range(1,45);
                _windowLabel.Text = entityParent.localizer.GetText("RhinoFactHeader");
                _questDescription.Text = entityParent.localizer.GetText("RhonoFactDefault") + "\n" + entityParent.localizer.GetText("RhinoFact" + fact);
                current++;
                _rhinoSceneButton.Value = true;
                _nextBtn.gameObject.SetActive(true);
                _closeBtn.gameObject.SetActive(true);
                _closeTutorialBtn.gameObject.SetActive(false);
                entityParent.GeneralInputBlocker.SetActive(true);
                }
           
        }
    }

}
