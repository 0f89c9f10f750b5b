/*
 * Runs the COM link-speed query on a pool thread and reports it through LSResults together with a
 * context from the caller; if the query fails, it reports -1 for both values.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using LinkSpeedWrapperLib;

namespace SpeedtestCustom
{
    public class Windowless
    {
        public long lLinkSpeed = -1;

        public delegate void ResultsAreIn(object sender, object context, long bwdown, long bwup);
        public event ResultsAreIn LSResults;
        public Windowless()
        {

        }

        public void RunLinkSpeed( object context , bool runOnWifiOnly=false )
        {
            Task.Run( async () =>
            {
                bool resultsRaised = false;
                try
                {
                    var spd = (COMLinkSpeedWrapper)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("E4E636C0-1C1D-4C32-95B0-57C1D9972A69")));
                    int result = 1;

                    // runOnWifiOnly selects index 1 instead of 0; a non-positive result leaves
                    // lLinkSpeed unchanged.
                    result = spd[runOnWifiOnly? 1: 0];
                    if( result > 0 )
                    {
                        lLinkSpeed = result;
                        result /= 1000000;
                    }

                   
                    // Set before the raise, so that an exception thrown by a handler does not
                    // trigger the -1 fallback report.
                    resultsRaised = true;
                    LSResults?.Invoke(this, context, lLinkSpeed, lLinkSpeed);

                }
                catch (Exception e)
                {
                    Console.WriteLine("Exception in calling COM function - " + e.Message);
                    if (!resultsRaised)
                        LSResults?.Invoke(this, context, -1, -1);
                }

                await Task.Delay(1);
            });
        }
    }
}
