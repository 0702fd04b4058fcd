/*
 * Sends one ARS query for each radio ID from Start through End on the CAI network in CAINetworkID.
 * It raises OnWorking before each query and pauses 200 ms after it. Ars must be assigned before
 * calling SearchRadios.
 */
using System;
using Garlevik.Ars.Controller;
using ConfigAdvisorUI;

namespace ConfigAdvisorUI.Controllers
{
    public class ArsSearch
    {
        #region Attributes

        public event ArsUtility.ArsWorkingDelegate OnWorking;

        public Int32 Start { get; set; }
        public Int32 End { get; set; }

        public Byte CAINetworkID { get; set; }

        public ArsController Ars { get; set; }

        #endregion //Attributes

        #region Constructor

        public ArsSearch()
        {
        }

        #endregion //Constructor

        #region Methods

        public void SearchRadios()
        {
            // The loop is do-while, so one query is sent even when Start already exceeds End.
            // Start itself is advanced, so it ends at End + 1.
            do
            {
                if (OnWorking != null)
                {
                    OnWorking(Start, End);
                }

                // Send query for radio id
                Ars.SendQuery(Start, CAINetworkID);
                System.Threading.Thread.Sleep(200);

                Start++;

            } while (Start <= End);
        }

        #endregion //Methods
    }
}
