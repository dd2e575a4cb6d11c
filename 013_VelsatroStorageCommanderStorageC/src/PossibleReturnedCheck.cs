/*
 * Pairs a payment search item with a contract list item in one object; the constructor takes the
 * search item first, and both stay replaceable through their properties.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class PossibleReturnedCheck
    {
        private _ContractListItem _contract;
        private _PaymentSearchItem _searchItem;
        public PossibleReturnedCheck(_PaymentSearchItem s, _ContractListItem c)
        {
            _contract = c;
            _searchItem = s;
        }
        public _ContractListItem Contract
        {
            get { return _contract; }
            set { _contract = value; }
        }
        public _PaymentSearchItem SearchItem
        {
            get { return _searchItem; }
            set { _searchItem = value; }
        }
    }
}
