/*
 * Keeps a UI Text showing the count for boosterID. It shows the count on Start and refreshes
 * whenever the static change event reports this same id.
 */
using UnityEngine;

public class BoosterNumber : MonoBehaviour
{
    public int boosterID;
    void Start()
    {
        Bravivio.Utils.onBoosterNumberChanged += OnBoosterNumberChanged;
        UpdateUI();
    }

    void UpdateUI()
    {
        GetComponent<UnityEngine.UI.Text>().text = Bravivio.Utils.GetBoosterNumber(boosterID).ToString();
    }

    void OnBoosterNumberChanged(int boosterID)
    {
        if (this.boosterID == boosterID)
            UpdateUI();
    }

    void OnDestroy()
    {
        // Unsubscribing stops the static event from calling this component after it is destroyed.
        Bravivio.Utils.onBoosterNumberChanged -= OnBoosterNumberChanged;
    }
}
