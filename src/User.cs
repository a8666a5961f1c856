/*
 * Holds one match record as plain strings: name, point, win, loss and draw, each starting empty.
 * Settei.getSeiseki fills it from setting.ini and setSeiseki writes it back, with no parsing or
 * checks here.
 */
namespace edaxGUI
{
    internal class User
    {
        private string name = "";
        /// <summary>
        /// Counts stay strings, so any text, even a non-number, is kept and written back unchanged.
        /// </summary>
        private string point = "";
        private string win = "";
        private string loss = "";
        private string draw = "";

        public string getUser()
        {
            return name;
        }
        public void setUser(string name)
        {
            this.name = name;
        }
        public string getPoint()
        {
            return point;
        }
        public void setPoint(string point)
        {
            this.point = point;
        }
        public string getWin()
        {
            return win;
        }
        public void setWin(string win)
        {
            this.win = win;
        }
        public string getLoss()
        {
            return loss;
        }
        public void setLoss(string loss)
        {
            this.loss = loss;
        }
        public string getDraw()
        {
            return draw;
        }
        public void setDraw(string draw)
        {
            this.draw = draw;
        }
    }
}
