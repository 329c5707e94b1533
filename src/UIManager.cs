/*
 * Holds one scene-wide instance that shows the timer text and the carried object's icon and name,
 * showing and hiding the carried panel by setting its alpha to 1 or 0.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIManager : MonoBehaviour
{
    [SerializeField] private TextMeshProUGUI _timerUI;
    [SerializeField] private Image _carriedObjectUI;
    public TextMeshProUGUI objectName;
    public CanvasGroup carriedGroup;

    public static UIManager Instance { get; private set; }

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }

        // Duplicates destroy themselves, leaving the first instance registered.
        if (Instance != this)
        {
            Destroy(gameObject);
        }
    }

    public void UpdateTimerUI(string time)
    {
        _timerUI.text = time;
    }

    public void UpdateCarriedObjectUI(LostObjectController obj)
    {
        _carriedObjectUI.sprite = obj.icon;

        carriedGroup.alpha = 1;

        objectName.text = obj.objName;
    }

    public void DeliveredObject()
    {
        carriedGroup.alpha = 0;
    }
}
