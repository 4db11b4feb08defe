/*
 * An ApplicationException subtype that only passes its message string to the base.
 */
using System;

namespace Planet.Model.Network.Protobuf.Exception
{
    public class IllegalActionException : ApplicationException
    {
        public IllegalActionException(string s) : base(s)
        {
        }
    }
}
