// Stand-in for Unity's UI: a label's text.
namespace UnityEngine.UI;

public class Text : Component { public string text; }
