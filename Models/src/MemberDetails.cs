/*
 * Flat member record of identity strings, timestamps, a Financials object and progress numbers,
 * all settable without checks.
 */
using System;

namespace Models {
    public class MemberDetails {
        public string Username {
            get;
            set;
        }
        public string Steam_id {
            get;
            set;
        }
        public string Avatar {
            get;
            set;
        }
        public string Cover {
            get;
            set;
        }
        /// <summary>
        /// Unset DateTime fields hold DateTime.MinValue rather than null, because DateTime is a
        /// value type.
        /// </summary>
        public DateTime Created_at {
            get;
            set;
        }
        public DateTime Member_since {
            get;
            set;
        }
        public string Role {
            get;
            set;
        }
        public string Discord_id {
            get;
            set;
        }
        public int Vtc_id {
            get;
            set;
        }
        /// <summary>
        /// Stays null until assigned, so reading Financial.Income on a fresh instance throws.
        /// </summary>
        public Financials Financial {
            get;
            set;
        }
        /// <summary>
        /// Experience is a double and Level an int, and nothing here keeps the two consistent.
        /// </summary>
        public double Experience {
            get;
            set;
        }
        public int Level {
            get;
            set;
        }
        public DateTime Updated_at {
            get;
            set;
        }
    }
}
