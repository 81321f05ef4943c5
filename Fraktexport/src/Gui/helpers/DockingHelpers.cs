using WeifenLuo.WinFormsUI.Docking;
// ReSharper disable PossibleUnintendedReferenceComparison

namespace Fraktexport.gui.helpers
{

    /// <summary>
    /// Extended methods for dockingstates with pinning pros.
    /// </summary>
    public static class DockingHelpers
    {
        /// <summary>
        /// Get the correct state depending on the pinned state. When not pinned, a docked state becomes its auto-hide counterpart.
        /// </summary>
        public static DockState GetCorrectState(this DockState state, bool isPinned)
        {
            // Pinned states, floating, document and hidden states pass through unchanged.
            var result = state;

            if (!isPinned)
            {
                // Only the four docked sides have an auto-hide counterpart; other states keep
                // their value even when not pinned.
                switch (state)
                {
                    case DockState.DockBottom:
                        result = DockState.DockBottomAutoHide;
                        break;
                    case DockState.DockLeft:
                        result = DockState.DockLeftAutoHide;
                        break;
                    case DockState.DockRight:
                        result = DockState.DockRightAutoHide;
                        break;
                    case DockState.DockTop:
                        result = DockState.DockTopAutoHide;
                        break;
                }

            }

            return result;

        }

        /// <summary>
        /// Get the status of the pinned part of the docking state.
        /// </summary>
        public static bool IsPinned(this DockState state)
        {

            // Only the four auto-hide states count as unpinned; every other state, including
            // floating and hidden, reports true.
            switch (state)
            {
                case DockState.DockBottomAutoHide:
                case DockState.DockLeftAutoHide:
                case DockState.DockRightAutoHide:
                case DockState.DockTopAutoHide:
                    return false;
            }

            return true;
        }
    }
}
