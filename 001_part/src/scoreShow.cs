[System.Serializable]
public partial class scoreShow : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Which digit Score shows: 1000 picks the hundreds of sco.
    /// </summary>
    public int div;

    /// <summary>
    /// The digit that Score computes.
    /// </summary>
    public int b;

    /// <summary>
    /// Score
    /// </summary>
    public void Score(int sco)
    {
        // One digit: div 1000, sco 4567 gives 567 / 100 = 5; div must be 10 or more.
        b = (int)UnityEngine.Mathf.Floor(sco % div / (div / 10));
    }

    public void Main()
    {
    }
}
