/*
 * Account data with a credit limit and balance, a message id wrapper around it, and a holder whose
 * Result and Root getters create an empty instance on first read, so they never return null. The
 * holder's Result and Root.result are separate objects.
 */
namespace Syvelia.Mobile.Core.Models.Dto
{
    public class Result
    {
        public double creditLimit { get; set; }
        public double accountBalance { get; set; }
    }

    public class RootObject
    {
        public Result result { get; set; }
        public string messageId { get; set; }
    }

    public class AccountDetailDto
    {
        RootObject _root;
        Result _result;

        public Result Result { get { if (_result == null) { _result = new Result(); }
                return _result; } set { _result = value; } }
        public RootObject Root { get { if (_root == null) { _root = new RootObject(); } return _root; } set { _root = value; } }

    }

}
