/*
 * Holds one discovered radio together with whether it was found via CSBK and the status of four
 * tests, each starting as Not_Tested. Two advisors count as equal when both the radio ID and the
 * CAI network ID match, and sorting orders by ID first, then by network ID.
 */
using System;
using Garlevik;

namespace ConfigAdvisorUI.Model
{
    public class RadioAdvisor : IEquatable<RadioAdvisor>, IComparable
    {
        //attributes
        private bool _foundViaCsbk;

        //properties
        public RadioInfo Radio { get; private set; }
        public Boolean Csbk
        {
            get { return _foundViaCsbk; }
            set { _foundViaCsbk = value; }
        }

        public RadioTestStatus ReachabilityStatus { get; set; }
        public RadioTestStatus IndividualTextMsgStatus { get; set; }
        public RadioTestStatus GroupTextMsgStatus { get; set; }
        public RadioTestStatus LocationStatus { get; set; }

        //constructors
        public RadioAdvisor(RadioInfo radio) : this(radio, false)
        { }

        public RadioAdvisor(RadioInfo radio, Boolean foundViaCsbk)
        {
            this.Radio = radio;
            _foundViaCsbk = foundViaCsbk;
            InitializeConstants();
        }

        //methods
        private void InitializeConstants()
        {
            ReachabilityStatus = RadioTestStatus.Not_Tested;
            IndividualTextMsgStatus = RadioTestStatus.Not_Tested;
            GroupTextMsgStatus = RadioTestStatus.Not_Tested;
            LocationStatus = RadioTestStatus.Not_Tested;
        }

        public int CompareTo(object obj)
        {
            // The explicit cast throws InvalidCastException when the object is not a RadioAdvisor.
            RadioAdvisor ra = (RadioAdvisor)obj;
            if (Equals(ra))
            {
                return 0;
            }
            // The network ID only decides the order when the IDs are the same; for example, ID 5
            // on network 12 sorts before ID 7 on network 1.
            return Radio.ID != ra.Radio.ID ? Radio.ID.CompareTo(ra.Radio.ID) : Radio.CaiNetworkID.CompareTo(ra.Radio.CaiNetworkID);
        }

        public bool Equals(RadioAdvisor ra)
        {
            return Radio.ID.Equals(ra.Radio.ID) && Radio.CaiNetworkID.Equals(ra.Radio.CaiNetworkID);
        }
    }
}
