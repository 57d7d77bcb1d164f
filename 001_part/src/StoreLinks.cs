/// <summary>
/// Opens one of two fixed store pages through Application.OpenURL: GoUrlAnd opens a Google Play app
/// page and GoUrliOS an App Store page; Main does nothing.
/// </summary>
[System.Serializable]
public class StoreLinks : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// GoUrlAnd
    /// </summary>
    public void GoUrlAnd()
    {
        UnityEngine.Application.OpenURL("http://play.google.com/store/apps/details?id=com.example.othergame");
    }

    /// <summary>
    /// GoUrliOS
    /// </summary>
    public void GoUrliOS()
    {
        UnityEngine.Application.OpenURL("http://itunes.apple.com/app/idYOUR_APP_ID?mt=8");
    }

    public void Main()
    {
    }
}
