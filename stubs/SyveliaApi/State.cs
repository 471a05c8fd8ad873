// Stand-in for the app's REST backend: the in-memory state it serves, seeded from seed.json.
using Newtonsoft.Json;
using Syvelia.Mobile.Core.Data;

namespace SyveliaApi
{
    public class User
    {
        public int Id, Category;
        public string UserName, Password, FirstName, LastName, Email, Cell, Type, Pin;
        public int? CustomerId, DepotId;
        public bool Active = true;
        public List<int> Functions = new List<int>(), Accepted = new List<int>();
    }

    /// <summary>A depot as the app reads it, plus whether an issue waits for a depot approval and an attendant PIN is required.</summary>
    public class Depot : ApiCustomerDepotResponse
    {
        public bool IssueApproval, ValidateAttendant;
    }

    public class Price { public int CustomerId, DepotId, PriceTierId; public double Value; }

    public class Service { public int Id; public string Value, UnitOfMeasure; public double Price; public List<int> Depots = new List<int>(); }

    public class Order : OrderResponse { public int DepotId, VehicleId; public int? ServiceId; }

    public class Doc { public int Id, UserId, DocumentType; public int? OrderId; public Guid? ApplicationId; public string Name, Description, Key; }

    public class PinChange { public int UserId; public DateTime CreatedDateTime; public string IpAddress; }

    public class SeedOrder { public int Customer, Depot, Vehicle, Status, DaysAgo; public double Litres; public int? Driver, Service; public string OrderNumber; }

    public class State
    {
        public static readonly Dictionary<int, string> StatusNames = new Dictionary<int, string>
        {
            [1] = "Pending", [2] = "Approved", [3] = "Rejected", [4] = "Issued", [5] = "Invoiced", [6] = "Expired", [8] = "Canceled",
            [9] = "PendingCancellation", [10] = "RequestReplacementOrder", [11] = "IssuedAwaitingApproval", [12] = "IssuedDepotRejected",
        };

        public GetAgreementResponse Agreement;
        public Dictionary<int, string> Functions;
        public List<LookupResponse> CancelReasons;
        public List<CustomerResponse> Customers;
        public List<Depot> Depots;
        public List<Price> Prices;
        public List<Service> Services;
        public List<VehicleResponse> Vehicles;
        public List<User> Users;
        public List<PinChange> PinHistory;
        public List<ApplicationForUserResponse> Applications;
        public Dictionary<int, Guid> ApplicationOwners = new Dictionary<int, Guid>();
        public List<Order> Orders = new List<Order>();
        public List<Doc> Docs = new List<Doc>();
        public Dictionary<string, (string Name, byte[] Data)> Files = new Dictionary<string, (string, byte[])>();
        public Dictionary<string, User> Tokens = new Dictionary<string, User>();
        public Dictionary<string, string> Otps = new Dictionary<string, string>();
        /// <summary>The mails and SMS sent, as printed, oldest first.</summary>
        public List<string> Sent = new List<string>();
        public Dictionary<Guid, User> ResetTokens = new Dictionary<Guid, User>();
        public List<SeedOrder> SeedOrders;

        public State(string seedFile)
        {
            JsonConvert.PopulateObject(File.ReadAllText(seedFile), this);
            foreach (var s in SeedOrders)
            {
                var created = DateTime.Now.AddDays(-s.DaysAgo);
                var o = NewOrder(Users.First(u => u.CustomerId == s.Customer), Depot(s.Depot), Vehicle(s.Vehicle), s.Service == null ? null : Services.First(x => x.Id == s.Service),
                    s.Litres, false, s.OrderNumber, s.Driver, created);
                var depotUser = Users.Where(u => u.DepotId == s.Depot).OrderBy(u => u.Category == 8 ? 0 : 1).First();
                if (s.Status >= 4 && s.Status != 6 && s.Status != 8)
                {
                    o.LitresIssued = o.Litres;
                    o.DateIssued = o.SystemIssueDate = created.AddHours(20);
                    o.IssuedBy = new UserResponse { Id = depotUser.Id, FirstName = depotUser.FirstName };
                    o.VoucherNumber = "V" + o.Id;
                    o.OdometerReading = 100000 + o.Id;
                }
                if (s.Status == 5) { o.EvolutionInvoiceNumber = "INV" + o.Id; o.InvoiceFileName = "INVOICE_" + o.Id + ".pdf"; }
                if (s.Status == 12) o.DepotRejectReason = "Voucher does not match the litres issued";
                if (s.Status == 6) o.ExpireReason = "Order validity period passed";
                if (s.Status == 10) o.MoreDetails = "The depot issued this order but could not complete it; please place a replacement for the litres issued";
                if (s.Status == 8) { o.CancellationReasonId = CancelReasons[0].Id; o.CancellationReason = CancelReasons[0].Value; o.CancellationDate = created.AddHours(3); }
                if (s.Status == 9) { o.RequestedCancellationReasonId = CancelReasons[0].Id; o.RequestedCancellationReason = CancelReasons[0].Value; }
                if (s.Status == 3) o.RejectionReason = "Credit limit exceeded";
                SetStatus(o, s.Status);
                o.DateApproved = s.Status == 1 || s.Status == 3 ? null : created;
            }
        }

        public CustomerResponse Customer(int? id) => Customers.FirstOrDefault(c => c.Id == id);
        public Depot Depot(int? id) => Depots.FirstOrDefault(d => d.Id == id);
        public VehicleResponse Vehicle(int? id) => Vehicles.FirstOrDefault(v => v.Id == id);
        public User UserById(int? id) => Users.FirstOrDefault(u => u.Id == id);
        public User Login(string userName, string password) =>
            Users.FirstOrDefault(u => string.Equals(u.UserName, userName?.Trim(), StringComparison.OrdinalIgnoreCase) && u.Password == password);
        public static T Convert<T>(object from) => JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(from));

        public void SetStatus(Order o, int status)
        {
            o.StatusId = status;
            o.Status = StatusNames[status];
        }

        /// <summary>The orders a user may see: a customer user its customer's, a depot user its depot's, back office all.</summary>
        public IEnumerable<Order> Visible(User u) =>
            u.Type == "customer" ? Orders.Where(o => o.Customer.Id == u.CustomerId)
            : u.Type == "depot" ? Orders.Where(o => o.DepotId == u.DepotId)
            : Orders;

        public double Total(IEnumerable<Order> orders) => orders.Sum(o => o.TotalAmount);

        public CustomerEvoAccountDetailsResponse Account(CustomerResponse c)
        {
            var mine = Orders.Where(o => o.Customer.Id == c.Id).ToList();
            return new CustomerEvoAccountDetailsResponse
            {
                IsForeignCurrencyAccount = c.IsForeignCurrencyAccount,
                CreditLimit = c.CreditLimit ?? 0,
                AccountBalance = c.AccountBalance ?? 0,
                ApprovedOrdersTotal = Total(mine.Where(o => o.StatusId == 2)),
                IssuedNotInvoiceTotal = mine.Where(o => o.StatusId == 4 || o.StatusId == 11 || o.StatusId == 12).Sum(o => o.LitresIssued * o.FuelPrice),
                OrderPendingCancellation = Total(mine.Where(o => o.StatusId == 9)),
                PendinOrdersTotal = Total(mine.Where(o => o.StatusId == 1)),
                UnprocessedPayments = c.AccountPaidNotProcessed,
            };
        }

        public double AvailableCredit(CustomerResponse c)
        {
            var a = Account(c);
            return a.CreditLimit - (a.AccountBalance + a.IssuedNotInvoiceTotal + a.ApprovedOrdersTotal + a.OrderPendingCancellation)
                - a.PendinOrdersTotal + (a.UnprocessedPayments ?? 0);
        }

        /// <summary>Adds an order, approved when the customer's available credit covers it, else pending.</summary>
        public Order NewOrder(User by, Depot depot, VehicleResponse vehicle, Service service, double quantity, bool fill, string orderNumber, int? driverId, DateTime created)
        {
            var customer = Customer(by.CustomerId);
            var unitPrice = service?.Price ?? Prices.First(p => p.CustomerId == customer.Id && p.DepotId == depot.Id).Value;
            var driver = UserById(driverId);
            var o = new Order
            {
                Id = Orders.Count == 0 ? 1001 : Orders.Max(x => x.Id) + 1,
                Customer = customer, DepotId = depot.Id, DepotName = depot.Name, VehicleId = vehicle.Id, TruckRegistrationNumber = vehicle.Vrn,
                ServiceId = service?.Id, OrderTypeId = service == null ? 1 : 2, Category = service?.Value ?? "Fuel", ServiceOrderPrefix = service == null ? "" : "S",
                UnitOfMeasure = service?.UnitOfMeasure ?? "Litres", FuelOrderType = FuelOrderType._1,
                Litres = quantity, FuelPrice = unitPrice, TotalAmount = Math.Round(quantity * unitPrice, 2), Fill = fill,
                OrderNumber = orderNumber, DriverId = driver?.Id, DriverName = driver == null ? null : driver.FirstName + " " + driver.LastName,
                CreatedBy = new UserResponse { Id = by.Id, FirstName = by.FirstName }, DateCreated = created,
                ExpiryDate = created.AddDays(customer.OrderValidityPeriod), QrCodeId = Guid.NewGuid(),
                CurrencySymbol = customer.IsForeignCurrencyAccount ? "$" : "R",
                ValidateDriver = customer.DriverOrderIssueValidation, ValidateAttendant = depot.ValidateAttendant,
            };
            var approved = o.TotalAmount <= AvailableCredit(customer);
            if (approved) o.DateApproved = created;
            SetStatus(o, approved ? 2 : 1);
            Orders.Add(o);
            return o;
        }
    }
}
