/*
 * Holds a group's member addresses in a list plus a read flag, which start empty and false.
 * Membership and the flag are changed and queried independently of each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BelnoTo
{
    public class PersonalGroupAddress : Address
    {
        /// <summary>
        /// Typed as Object, so elements from GetMember must be cast back to Address by callers.
        /// </summary>
        List<Object> _member;
        private bool _read;
        public PersonalGroupAddress()
        {
            this._member = new List<Object>();
            this._read = false;
        }

        /// <summary>
        /// The same address can be added twice, because the list keeps duplicates.
        /// </summary>
        public void SetMember(Address addr)
        {
            try
            {
                this._member.Add(addr);
            }
            catch(Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Removes only the first matching entry, and an absent address leaves the list unchanged.
        /// </summary>
        public void RemoveMember(Address addr)
        {
            try
            {
                this._member.Remove(addr);
            }
            catch (Exception e) 
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the field itself, so changes a caller makes to the list alter this group.
        /// </summary>
        public List<Object> GetMember()
        {
            try
            {
                return this._member;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public void ClearMember()
        {
            try
            {
                this._member.Clear();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Matching uses List.Contains, so it follows Address's equality.
        /// </summary>
        public Boolean isContains(Address addr)
        {
            try
            {
                return this._member.Contains(addr);
            }
            catch
            {
                throw;
            }
        }

        public void SetRead(Boolean val)
        {
            try
            {
                this._read = val;
            }
            catch
            {
                throw;
            }
        }

        public Boolean iSRead()
        {
            try
            {
                return this._read;
            }
            catch
            {
                throw;
            }
        }
    }
}
