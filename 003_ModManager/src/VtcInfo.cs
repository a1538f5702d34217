namespace Models {
    /// <summary>
    /// InVtc says whether the player belongs to a company; VtcId and MemberID stay zero when unset.
    /// </summary>
    public class VtcInfo {
        public int VtcId {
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
        public bool InVtc {
            get;
            set;
        }
        public int MemberID {
            get;
            set;
        }
    }
}
