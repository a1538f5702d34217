/*
 * Pairs two GameConfig entries; either one stays null until assigned.
 */
namespace Models {
    public class GamePaths {
        public GameConfig Ets2Game {
            get;
            set;
        }
        public GameConfig AtsGame {
            get;
            set;
        }
    }
}
