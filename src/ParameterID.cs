/*
 * Identifies a parameter by number and index: Pnu stays null until set, while Index defaults to
 * zero.
 */
using System;

namespace ALTEVEL.Data
{
    public class ParameterID
    {
        public ParameterID()
        {
        }

        private Nullable<ushort> pnu;

        public Nullable<ushort> Pnu
        {
            get { return pnu; }
            set { pnu = value; }
        }

        private ushort index;

        public ushort Index
        {
            get { return index; }
            set { index = value; }
        }
    }
}
