// A stand-in for the Unity engine, not Unity: the UI text.
namespace UnityEngine.UI;

public class Text : Behaviour
{
    public string text;
}
