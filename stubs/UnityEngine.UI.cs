// Stand-in for Unity's UI: an empty type, for the scripts' using.
namespace UnityEngine.UI;

public class Text { }
