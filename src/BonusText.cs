/*
 * Shows the same text on two child TextMesh components when it starts, fades both as OnUpdate is
 * called, and removes itself when OnAnimationComplete is called.
 */
using UnityEngine;

public class BonusText : MonoBehaviour
{
    TextMesh[] textMeshs;
    public string text;
    void Start()
    {
        textMeshs = GetComponentsInChildren<TextMesh>();
        // At least two TextMesh components must be in the children, or indexing throws.
        textMeshs[0].text = text;
        textMeshs[1].text = text;
    }

    public void OnAnimationComplete()
    {
        Destroy(gameObject);
    }

    public void OnUpdate(float value)
    {
        // Only the alpha is replaced with value; the existing RGB of each mesh is kept.
        textMeshs[0].color = new Color(textMeshs[0].color.r, textMeshs[0].color.g, textMeshs[0].color.b, value);
        textMeshs[1].color = new Color(textMeshs[1].color.r, textMeshs[1].color.g, textMeshs[1].color.b, value);
    }
}
