/// <summary>
/// Opens one fixed Google Play app page through Application.OpenURL whenever GoRate is called; Main
/// does nothing.
/// </summary>
[System.Serializable]
public class RateAppLink : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// GoRate
    /// </summary>
    public void GoRate()
    {
        UnityEngine.Application.OpenURL("http://play.google.com/store/apps/details?id=com.example.ratedgame");
    }

    public void Main()
    {
    }
}
