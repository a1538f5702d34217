/*
 * Describes one game entry as a name, a path and an option list that stays null until assigned.
 */
using System.Collections.Generic;

namespace Models {
    public class GameConfig {
        public string Game {
            get;
            set;
        }
        public string Path {
            get;
            set;
        }
        public List<string> ConsoleOpts {
            get;
            set;
        }
    }
}
