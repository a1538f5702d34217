/*
 * Groups one user's installation settings, selected game, profiles and saves into a single object;
 * those four are created along with each UserData, while UserInformation starts out null.
 */
namespace Models
{
    public class UserData
    {
        private InstallationConfig configuration = new InstallationConfig();
        private SelectedGame gameSelected = new SelectedGame();
        private GameProfilesData gameProfilesData = new GameProfilesData();
        private SaveGamesData gameSavesData = new SaveGamesData();

        /// <summary>
        /// Has no initializer, so it stays null until the setter runs, and reading its members
        /// before then throws a NullReferenceException.
        /// </summary>
        private UserInformation userInformation;

        /// <summary>
        /// Gets or sets the userInformation.
        /// </summary>
        /// <value>The userInformation.</value>
        public UserInformation UserInformation
        {
            get { return this.userInformation; }
            set { this.userInformation = value; }
        }

        public InstallationConfig UserConfiguration
        {
            get { return this.configuration; }
            // Assigning replaces the whole object, so references taken earlier still point to the
            // old InstallationConfig.
            set { this.configuration = value; }
        }

        public SelectedGame UserGameSelected
        {
            get { return this.gameSelected; }
            set { this.gameSelected = value; }
        }

        public GameProfilesData UserGameProfilesData
        {
            get { return this.gameProfilesData; }
            set { this.gameProfilesData = value; }
        }

        public SaveGamesData UserGameSavesData
        {
            get { return this.gameSavesData; }
            set { this.gameSavesData = value; }
        }
    }
}
