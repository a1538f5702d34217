namespace Models {
    /// <summary>
    /// InVTC says whether the player belongs to a company; Id and MemberID stay zero when unset.
    /// </summary>
    public class VtcInfo {
        public int Id {
            get;
            set;
        }
        public string Name {
            get;
            set;
        }
        public string Tag {
            get;
            set;
        }
        public bool InVTC {
            get;
            set;
        }
        public int MemberID {
            get;
            set;
        }
    }
}
