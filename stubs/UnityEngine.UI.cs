// Stand-in for Unity UI.
namespace UnityEngine.UI;

public class Image : Component { public Sprite sprite; }
