// Stand-in for Unity's UI package (not Unity itself): the UI components that src/ reads and writes,
// holding their values. Nothing renders.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive()
        {
            return isActiveAndEnabled;
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : EventSystems.UIBehaviour
    {
        public Color color = Color.white;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Selectable : EventSystems.UIBehaviour
    {
        public bool interactable = true;
    }

    /// <summary>
    /// Button has no onClick here and does nothing when pressed, while Unity's Button raises
    /// onClick on a click.
    /// </summary>
    public class Button : Selectable
    {
    }

    public class InputField : Selectable
    {
        public string text = "";
    }

    public class Dropdown : Selectable
    {
        public class OptionData
        {
            public string text;

            public OptionData(string text)
            {
                this.text = text;
            }
        }

        public int value;
        public List<OptionData> options = new List<OptionData>();
    }

    public class Toggle : Selectable
    {
    }

    public class Slider : Selectable
    {
    }
}
