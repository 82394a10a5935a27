// Stand-in for the EZ GUI controls that the scripts use: only the called members.
using UnityEngine;

public struct POINTER_INFO
{
    public enum INPUT_EVENT { RELEASE }

    public INPUT_EVENT evt;
}

public class UIPanelTab : MonoBehaviour
{
    public bool Value;
}

public class SpriteText : MonoBehaviour
{
    public string Text;
}

public class UIActionBtn : MonoBehaviour
{
}
