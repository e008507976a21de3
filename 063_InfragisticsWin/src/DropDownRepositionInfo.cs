namespace Infragistics.Win
{
    /// <summary>
    /// A value type, so assigning or passing it copies all four settings, and changing a copy
    /// leaves the original untouched.
    /// </summary>
    public struct DropDownRepositionInfo
    {
        public DropDownRepositionInfo(SplitMonitorAction splitMonitorAction) 
        {
		    // A struct constructor must assign every field before returning, so the other three
		    // fields get explicit defaults here.
		    this.splitMonitorAction = splitMonitorAction;
		    this.leaveRoomForShadows = false;
		    // Size.Empty has zero width and height.
		    this.minimumSize = System.Drawing.Size.Empty;
		    this.grabHandleLocation = Infragistics.Win.GrabHandleLocation.None;
        }

        private SplitMonitorAction splitMonitorAction;
        private bool leaveRoomForShadows;
        private System.Drawing.Size minimumSize;
        private GrabHandleLocation grabHandleLocation;

        public GrabHandleLocation GrabHandleLocation
        {
            get { return this.grabHandleLocation; }
            set { this.grabHandleLocation = value; }
        }

        public bool LeaveRoomForShadows
        {
            get { return this.leaveRoomForShadows; }
            set { this.leaveRoomForShadows = value; }
        }

        /// <summary>
        /// Stores any value as given, with no validation, including negative sizes.
        /// </summary>
        public System.Drawing.Size MinimumSize
        {
            get { return this.minimumSize; }
            set { this.minimumSize = value; }
        }

        /// <summary>
        /// Like the other properties, it only reads and writes its field.
        /// </summary>
        public SplitMonitorAction SplitMonitorAction
        {
            get { return this.splitMonitorAction; }
            set { this.splitMonitorAction = value; }
        }
    }
}
