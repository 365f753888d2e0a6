// Stand-in for the Unity engine (Unity can't be had here): the UI image.
namespace UnityEngine.UI;

public class Image : Behaviour
{
    public Color color;
}
