// Stand-in for TextMesh Pro.
namespace TMPro;

public class TextMeshProUGUI : UnityEngine.Component { public string text; }
