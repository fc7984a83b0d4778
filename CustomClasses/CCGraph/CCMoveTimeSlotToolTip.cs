namespace CustomClasses.CCGraph
{
    /// <summary>
    /// Tooltip shown over a channel's ramp in timeslot mode, where the ramp can be dragged to
    /// another slot.
    /// </summary>
    public class CCMoveTimeSlotToolTip : CCControlToolTipTag
    {
        public CCMoveTimeSlotToolTip()
        {
            SetLabels("Timeslot", new string[] { "Drag to move to another slot" });
        }
    }
}
