/*
 * Holds one board's name, CPU, port and programmer, and builds one option string that starts with
 * the bps value and is followed by any extra options.
 */
namespace guidude {
    public class TBoardInfo {
        public string board;
        public string cpu;
        public string port;
        public string programmer;
        public string allOptions;

        public TBoardInfo(string board, string bps, string cpu, string port, string programmer, string options) {
            this.board = board;
            this.cpu = cpu;
            this.port = port;
            this.programmer = programmer;
            // For bps "19200" and options "-V", allOptions becomes "-b 19200 -V"; empty options
            // leave just "-b 19200".
            allOptions = "-b " + bps;
            if (options.Length > 0) {
                allOptions = allOptions + " " + options;
            }
        }
    }
}
