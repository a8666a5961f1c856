/*
 * Carries one analysis entry: a kind code plus move, value and turn strings.
 */
namespace edaxGUI
{
    public class AnalyzeVo
    {
        public int bookOrPerfect;
        public string kifu;
        public string bestKifu;
        public string detail;
        public string value;
        public string bestValue;
        public string turn;
    }
}
