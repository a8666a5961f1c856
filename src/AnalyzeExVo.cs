namespace edaxGUI
{
    /// <summary>
    /// One move of AnalyzeEX: the best move, its value, the number of chances and whether an X
    /// square is among them.
    /// </summary>
    public class AnalyzeExVo
    {
        public string saizen;
        public string value;
        public int iChance;
        public string xUmu;
    }
}
