// Stand-in for the EZ GUI controls that the scripts use: only the called members.
using UnityEngine;

public struct POINTER_INFO
{
    public enum INPUT_EVENT { PRESS, RELEASE }

    public INPUT_EVENT evt;
}

public delegate void EZInputDelegate(ref POINTER_INFO ptr);

public class UIPanelTab : MonoBehaviour
{
    public bool Value;
    EZInputDelegate inputDelegate;

    public void AddInputDelegate(EZInputDelegate del) => inputDelegate += del;

    public void SendPointer(POINTER_INFO.INPUT_EVENT evt)
    {
        POINTER_INFO ptr = new POINTER_INFO { evt = evt };
        inputDelegate?.Invoke(ref ptr);
    }
}

public class SpriteText : MonoBehaviour
{
    public string Text;
}

public class UIActionBtn : MonoBehaviour
{
}
