/*
 * Holds one start callback and one cancel callback for print diagnostics. Each Bind call replaces
 * the earlier callback, and each Exce call runs the bound one, or does nothing if none is bound.
 */
using System;
using System.Windows.Forms;
using Administration.helper;

namespace Administration.helper
{
    public class GlobalEvent
    {
        private static Action ActionStart = null;
        private static Action ActionCancel = null;
        public static void Exce_PrintDiagnostics_StartEvent()
        {
            ActionStart?.Invoke();
        }
        public static void Bind_PrintDiagnostics_StartEvent(Action actionStart)
        {
            ActionStart = actionStart;
        }

        public static void Exce_PrintDiagnostics_CancelEvent()
        {
            ActionCancel?.Invoke();
        }
        public static void Bind_PrintDiagnostics_CancelEvent(Action actionCancel)
        {
            ActionCancel = actionCancel;
        }
    }
}
