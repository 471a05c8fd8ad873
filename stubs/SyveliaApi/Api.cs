// Stand-in for the app's REST backend: the operations the app's ApiClient calls, each named as the
// IApiClient method less "Async", working on the in-memory State.
using System.Security.Cryptography;
using Newtonsoft.Json;
using Syvelia.Mobile.Core.Data;
using Syvelia.Mobile.Core.Models.Request;

namespace SyveliaApi
{
    public record Op(bool Post, bool Anonymous, Func<Call, object> Run);

    /// <summary>An answer other than 200: its status code and text.</summary>
    public class Fail : Exception
    {
        public int Code { get; }
        public Fail(int code, string message) : base(message) { Code = code; }
    }

    public class Call
    {
        public HttpContext Ctx;
        public User User;
        public string BodyText;
        public T Body<T>() => JsonConvert.DeserializeObject<T>(BodyText ?? "") ?? throw new Fail(400, "A request body is required.");
        public string Query(string name) => Ctx.Request.Query[name].FirstOrDefault();
        public int? Int(string name) => int.TryParse(Query(name), out var v) ? v : null;
        /// <summary>The absolute address of a kept file, from the request's own scheme and host.</summary>
        public string Url(string key, string name) => $"{Ctx.Request.Scheme}://{Ctx.Request.Host}/files/{key}/{Uri.EscapeDataString(name)}";
    }

    public class Api
    {
        readonly State s;
        public Api(State state) { s = state; }

        static Op Get(Func<Call, object> run) => new Op(false, false, run);
        static Op Post(Func<Call, object> run) => new Op(true, false, run);
        static Op Anonymous(Op op) => op with { Anonymous = true };

        public Dictionary<string, Op> Operations() => new Dictionary<string, Op>
        {
            // Identity: the anonymous ones run before a login.
            ["Token"] = Anonymous(Post(Token)),
            ["MobileProfile"] = Get(c => new MobileProfileUserQueryResponse { Result = Profile(c.User) }),
            ["PostPushNotificationMobileRegistration"] = Post(c => new RegisterPushNotificationCommandResponse()),
            ["GetLatestAgreement"] = Anonymous(Get(c => new GetLatestAgreementQueryResponse { Result = s.Agreement })),
            ["AcceptAgreement"] = Post(AcceptAgreement),
            ["PinHistory"] = Get(c => new PinHistoryQueryResponse
            {
                Result = s.PinHistory.Where(p => p.UserId == c.User.Id).OrderByDescending(p => p.CreatedDateTime)
                    .Select(p => new PinHistoryResponse { CreatedDateTime = p.CreatedDateTime, IpAddress = p.IpAddress }).ToList(),
            }),
            ["PinAdd"] = Post(PinAdd),
            ["ContactUs"] = Anonymous(Post(ContactUs)),
            ["ForgotPassword"] = Anonymous(Post(ForgotPassword)),
            ["CustomerApplicationUserReg"] = Anonymous(Post(Register)),
            ["ValidateOtp"] = Anonymous(Post(ValidateOtp)),
            ["SetPassword"] = Anonymous(Post(SetPassword)),
            ["GetApplicationForUser"] = Get(GetApplication),
            ["RegisterCustomer"] = Post(RegisterCustomer),
            ["AddDocument"] = Post(AddDocument),
            // Orders.
            ["GetOrderCount"] = Get(OrderCount),
            ["GetOrdersWithPaging"] = Post(Search),
            ["GetOrderByQrCode"] = Get(c => new OrderByQrCodeQueryResponse { Result = new OrderByQrCodeResponse { Order = ByQrCode(c) } }),
            ["GetOrderById"] = Get(c => new OrderByIdQueryResponse { Result = new OrderByIdResponse { Order = OrderFor(c.User, c.Int("orderId")) } }),
            ["DriversAttendants"] = Post(DriversAttendants),
            ["RateOrder"] = Post(RateOrder),
            ["CancelReasons"] = Get(c => new CancelReasonsQueryResponse { Result = s.CancelReasons }),
            ["CancelOrder"] = Post(CancelOrder),
            ["ReinstateIssue"] = Post(Reinstate),
            ["IssueOrder"] = Post(IssueOrder),
            ["RejectPreIssuedOrder"] = Post(RejectPreIssued),
            ["ApprovePreIssuedOrders"] = Post(ApprovePreIssued),
            ["PlaceOrder"] = Post(PlaceOrder),
            ["ReplaceOrder"] = Post(ReplaceOrder),
            ["GetServicesLookup"] = Get(c => new ServiceLookupQueryResponse
            {
                Result = new ServiceLookupResponse { Result = s.Services.Select(x => new ServiceOrderLookupResponse { Id = x.Id, Value = x.Value, UnitOfMeasure = x.UnitOfMeasure }).ToList() },
            }),
            ["GetDepotServicesLookup"] = Get(c => new DepotServiceLookupQueryResponse
            {
                Result = new DepotServiceLookupResponse
                {
                    Result = s.Depots.Where(d => d.Active && s.Services.Any(x => x.Id == c.Int("serviceId") && x.Depots.Contains(d.Id)))
                        .Select(d => new LookupResponse { Id = d.Id, Value = d.Name }).ToList(),
                },
            }),
            ["AddVoucher"] = Post(AddVoucher),
            ["GetDocumentsByOrderID"] = Get(DocumentsByOrder),
            ["InvoiceDownloadLink"] = Get(Invoice),
            ["DownloadOrderQrCodeLink"] = Get(QrCode),
            ["DownloadOrderVoucherLink"] = Get(VoucherLink),
            // Vehicles, depots, customers.
            ["GetVehicles"] = Get(c => new VehicleListQueryResponse { Result = new VehicleListResponse { Vehicles = VehiclesOf(c.User).ToList() } }),
            ["GetVehicles2"] = Post(SearchVehicles),
            ["AddVehicle2"] = Post(AddVehicle),
            ["EditVehicle"] = Post(EditVehicle),
            ["GetDepotsForAdmin"] = Get(c => c.User.Type == "customer" ? throw new Fail(403, "Not for a customer's user.")
                : new DepotListQueryResponse { Result = s.Depots.Select(State.Convert<DepotResponse>).ToList() }),
            ["GetDepotsForCustomer"] = Get(c =>
            {
                var id = CustomerScope(c);
                return new CustomerDepotListCommandResponse
                {
                    Result = s.Depots.Where(d => s.Prices.Any(p => p.DepotId == d.Id && (id == null || p.CustomerId == id)))
                        .Select(State.Convert<ApiCustomerDepotResponse>).ToList(),
                };
            }),
            ["GetCustomersForAdmin2"] = Get(c => new MobileCustomerListQueryResponse
            {
                Result = s.Customers.Where(x => c.User.Type != "customer" || x.Id == c.User.CustomerId)
                    .Select(x => new MobileCustomerListResponse { Id = x.Id, Name = x.Name, AllowFill = x.FillAllowed ? 1 : 0 }).ToList(),
            }),
            ["GetCustomerDepots2"] = Get(c =>
            {
                var id = CustomerScope(c);
                return new MobileCustomerDepotListQueryResponse
                {
                    Result = s.Prices.Where(p => id == null || p.CustomerId == id).Select(p => new MobileCustomerDepotResponse
                    {
                        CustomerId = p.CustomerId, DepotId = p.DepotId, DepotName = s.Depot(p.DepotId).Name, PriceTierId = p.PriceTierId,
                        PastelCode = s.Depot(p.DepotId).PastelCode, IsForeignCurrency = s.Customer(p.CustomerId).IsForeignCurrencyAccount, Price = p.Value,
                    }).ToList(),
                };
            }),
            ["GetCustomerEvoAccountDetails"] = Get(c => new CustomerEvoAccountDetailsQueryResponse
            {
                Result = s.Account(s.Customer(CustomerScope(c)) ?? throw new Fail(404, "No such customer.")),
            }),
        };

        static bool Same(string a, string b) => !string.IsNullOrWhiteSpace(a) && string.Equals(a.Trim(), b?.Trim(), StringComparison.OrdinalIgnoreCase);
        static bool BackOffice(User u) => u.Type == "back-office" || u.Type == "admin-user";
        static UserResponse Who(User u) => new UserResponse { Id = u.Id, FirstName = u.FirstName };
        static string Name(User u) => u == null ? null : u.FirstName + " " + u.LastName;

        /// <summary>Mail and SMS are an outside service: what would be sent is printed and kept in State.Sent.</summary>
        void Send(string how, string to, string subject, string text)
        {
            var line = $"[{how} to {to}] {subject}: {text}";
            s.Sent.Add(line);
            Console.WriteLine(line);
        }

        bool Accepted(User u) => u.Accepted.Contains(s.Agreement.AgreementId);

        /// <summary>The customer a call is about: a customer's user only its own; others the one asked for, or all (null).</summary>
        int? CustomerScope(Call c)
        {
            var asked = c.Int("customerId");
            if (c.User.Type != "customer")
                return asked;
            if (asked != null && asked != c.User.CustomerId)
                throw new Fail(403, "Not this user's customer.");
            return c.User.CustomerId ?? -1;
        }

        Order OrderFor(User u, int? id) => s.Visible(u).FirstOrDefault(o => o.Id == id) ?? throw new Fail(404, "No such order.");

        string Keep(string name, byte[] data, string key = null)
        {
            key ??= Guid.NewGuid().ToString("N");
            s.Files[key] = (name, data);
            return key;
        }

        object Token(Call c)
        {
            var r = c.Body<LoginRequest>();
            var u = s.Login(r.Username, r.Password) ?? throw new Fail(401, "Incorrect username or password.");
            if (!u.Active)
                throw new Fail(403, "This account is in-active.");
            var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(32));
            s.Tokens[token] = u;
            return new AuthResponse { Token = token, Expires = DateTime.UtcNow.AddDays(1), AcceptedTermsAndConditions = Accepted(u) };
        }

        MobileUserResponse Profile(User u) => new MobileUserResponse
        {
            Id = u.Id, UserName = u.UserName, FirstName = u.FirstName, AcceptedTermsAndConditions = Accepted(u),
            UserType = new UserTypeResponse { Name = u.Type },
            UserTypeCategoriesResponse = new UserTypeCategoriesResponse { Id = u.Category },
            SystemFunctions = u.Functions.Select(f => new SystemFunctionResponse { Id = f, Name = s.Functions[f] }).ToList(),
            Customer = s.Customer(u.CustomerId),
            Depot = u.DepotId == null ? null : State.Convert<DepotResponse>(s.Depot(u.DepotId)),
        };

        object AcceptAgreement(Call c)
        {
            if (c.Body<AgreementAcceptRequest>().AgreementId != s.Agreement.AgreementId)
                throw new Fail(400, "That is not the latest agreement.");
            if (!Accepted(c.User))
                c.User.Accepted.Add(s.Agreement.AgreementId);
            return new AgreementAcceptCommandResponse();
        }

        object PinAdd(Call c)
        {
            var r = c.Body<PinAddRequest>();
            if (s.Login(r.Username, r.Password) != c.User)
                throw new Fail(403, "Incorrect username or password.");
            if (r.Pin?.Length != 4 || !r.Pin.All(char.IsDigit))
                throw new Fail(400, "A PIN is 4 digits.");
            c.User.Pin = r.Pin;
            s.PinHistory.Add(new PinChange { UserId = c.User.Id, CreatedDateTime = DateTime.Now, IpAddress = r.IpAddress });
            return new PinAddCommandResponse();
        }

        object ContactUs(Call c)
        {
            var r = c.Body<ContactUsRequest>();
            Send("mail", "support", "Contact us: " + r.Subject, $"{r.Name} <{r.Email}>, {r.ContactNumber}: {r.Message}");
            return new ContactUsCommandResponse { Success = true };
        }

        void SendOtp(User u)
        {
            var otp = RandomNumberGenerator.GetInt32(100000, 1000000).ToString();
            s.Otps[u.Email.ToLowerInvariant()] = otp;
            Send("SMS and mail", $"{u.Cell}, {u.Email}", "One-time PIN", otp);
        }

        object ForgotPassword(Call c)
        {
            var r = c.Body<ForgotPasswordRequest>();
            var u = s.Users.FirstOrDefault(x => Same(x.Email, r.Email) || Same(x.UserName, r.Username)) ?? throw new Fail(404, "No such user.");
            if (r.UseOtp)
                SendOtp(u);
            else
            {
                var token = Guid.NewGuid();
                s.ResetTokens[token] = u;
                Send("mail", u.Email, "Password reset", "Set a new password with reset token " + token);
            }
            return new ForgotPasswordCommandResponse { Success = true };
        }

        object Register(Call c)
        {
            var r = c.Body<NewCustomerUserRegistrationRequest>();
            if (string.IsNullOrWhiteSpace(r.EmailAddress) || string.IsNullOrEmpty(r.Password))
                throw new Fail(400, "An email address and a password are required.");
            if (s.Users.Any(u => Same(u.Email, r.EmailAddress) || Same(u.UserName, r.EmailAddress)))
                throw new Fail(409, "This email address is already registered.");
            var user = new User
            {
                Id = s.Users.Max(u => u.Id) + 1, UserName = r.EmailAddress.Trim(), Email = r.EmailAddress.Trim(), Password = r.Password,
                FirstName = r.FirstName, LastName = r.LastName, Cell = r.CellphoneNumber, Type = "customer", Category = 4,
            };
            s.Users.Add(user);
            // A registered user's credit application starts as an open draft.
            var draft = new ApplicationForUserResponse { Id = Guid.NewGuid(), StatusId = 6, Status = "Draft", CreatedDate = DateTime.Now };
            draft.ApplicationFormId = draft.Id;
            s.Applications.Add(draft);
            s.ApplicationOwners[user.Id] = draft.Id;
            SendOtp(user);
            return new NewCustomerUserRegistrationCommandResponse { Result = new NewCustomerUserRegistrationResponse() };
        }

        object ValidateOtp(Call c)
        {
            var r = c.Body<ValidateOtpRequest>();
            var key = r.EmailAddress?.Trim().ToLowerInvariant() ?? "";
            if (!s.Otps.TryGetValue(key, out var otp) || otp != r.Otp?.Replace(" ", ""))
                throw new Fail(400, "The OTP is not valid.");
            s.Otps.Remove(key);
            var token = Guid.NewGuid();
            s.ResetTokens[token] = s.Users.First(u => Same(u.Email, key));
            return new ValidateOtpCommandResponse { Result = new ValidateOtpResponse { TokenKey = token } };
        }

        object SetPassword(Call c)
        {
            var r = c.Body<SetPasswordRequest>();
            if (!s.ResetTokens.TryGetValue(r.Token, out var u))
                throw new Fail(400, "The token is not valid.");
            if (string.IsNullOrEmpty(r.Password) || r.Password != r.PasswordConfirm)
                return new SetPasswordCommandResponse { Success = false };
            u.Password = r.Password;
            s.ResetTokens.Remove(r.Token);
            return new SetPasswordCommandResponse { Success = true };
        }

        ApplicationForUserResponse ApplicationOf(User u) =>
            s.ApplicationOwners.TryGetValue(u.Id, out var id) ? s.Applications.First(a => a.Id == id) : null;

        object GetApplication(Call c)
        {
            var a = ApplicationOf(c.User);
            if (Guid.TryParse(c.Query("applicationId"), out var id) && a?.Id != id)
                throw new Fail(404, "No such application.");
            return new ApplicationForUserQueryResponse { Result = a };
        }

        object RegisterCustomer(Call c)
        {
            var r = c.Body<CustomerRegistrationRequest>();
            var old = ApplicationOf(c.User);
            var a = State.Convert<ApplicationForUserResponse>(r);
            a.Id = old?.Id ?? Guid.NewGuid();
            a.ApplicationFormId = a.Id;
            a.CreatedDate = old?.CreatedDate ?? DateTime.Now;
            a.UpdatedDate = DateTime.Now;
            a.StatusId = r.Submit ? 2 : 6; // 6: still open, the status the app lets its user edit and submit
            a.Status = r.Submit ? "Submitted" : "Draft";
            s.Applications.Remove(old);
            s.Applications.Add(a);
            s.ApplicationOwners[c.User.Id] = a.Id;
            if (r.Submit)
                Send("mail", "back office", "Customer application submitted", $"{a.CompanyName ?? c.User.FirstName + " " + c.User.LastName} <{c.User.Email}>, application {a.Id}");
            return new CustomerRegistrationCommandResponse { ApplicationFormId = a.Id };
        }

        Doc KeepDocument(User u, DocumentationAddRequest r, int? orderId, Guid? applicationId)
        {
            var data = Convert.FromBase64String(r.Base64);
            var name = Path.GetFileName(r.Name ?? "");
            if (name == "")
                name = "document";
            var d = new Doc
            {
                Id = s.Docs.Count + 1, UserId = u.Id, OrderId = orderId, ApplicationId = applicationId,
                DocumentType = r.DocumentType, Name = name, Description = r.Description, Key = Keep(name, data),
            };
            s.Docs.Add(d);
            return d;
        }

        object AddDocument(Call c)
        {
            var r = c.Body<DocumentationAddRequest>();
            var a = ApplicationOf(c.User);
            if (a == null || r.ApplicationFormId != a.Id)
                throw new Fail(404, "No such application.");
            KeepDocument(c.User, r, null, a.Id);
            return new DocumentAddCommandResponse();
        }

        /// <summary>A voucher's CustomerID carries the order id, as the app sends it.</summary>
        object AddVoucher(Call c)
        {
            var r = c.Body<DocumentationAddRequest>();
            var o = OrderFor(c.User, r.CustomerID);
            KeepDocument(c.User, r, o.Id, null);
            o.HasVoucher = true;
            return new DocumentVoucherAddCommandResponse();
        }

        object DocumentsByOrder(Call c)
        {
            var o = OrderFor(c.User, c.Int("orderId"));
            var urlOnly = c.Query("urlOnly") == "true";
            return new DocumentListByOrderQueryResponse
            {
                Result = s.Docs.Where(d => d.OrderId == o.Id).Select(d => new DocumentationResponse
                {
                    Url = c.Url(d.Key, d.Name), Name = d.Name, DocumentType = d.DocumentType, CustomerID = o.Id, Description = d.Description,
                    Base64 = urlOnly ? null : Convert.ToBase64String(s.Files[d.Key].Data),
                }).ToList(),
            };
        }

        object Invoice(Call c)
        {
            var o = OrderFor(c.User, c.Int("orderId"));
            if (o.StatusId != 4 && o.StatusId != 5 && o.StatusId != 11 && o.StatusId != 12)
                return new InvoiceQueryResponse { Size = -1 };
            var name = "INVOICE_" + o.Id + ".pdf";
            var pdf = Render.Invoice(o);
            return new InvoiceQueryResponse { Url = c.Url(Keep(name, pdf, "invoice-" + o.Id), name), FileName = name, Size = pdf.Length };
        }

        Order ByQrCode(Call c) =>
            (Guid.TryParse(c.Query("qrCodeId"), out var id) ? s.Visible(c.User).FirstOrDefault(o => o.QrCodeId == id) : null)
            ?? throw new Fail(404, "No order has this QR code.");

        object QrCode(Call c)
        {
            var o = ByQrCode(c);
            var name = "QR_" + o.Id + ".png";
            var png = Render.QrCode(o.QrCodeId.ToString());
            return new InvoiceQueryResponse { Url = c.Url(Keep(name, png, "qr-" + o.Id), name), FileName = name, Size = png.Length };
        }

        object VoucherLink(Call c)
        {
            var o = OrderFor(c.User, c.Int("orderId"));
            var voucherId = c.Int("voucherId");
            var d = s.Docs.FirstOrDefault(x => x.OrderId == o.Id && (voucherId == null || x.Id == voucherId));
            return d == null ? new InvoiceQueryResponse { Size = -1 }
                : new InvoiceQueryResponse { Url = c.Url(d.Key, d.Name), FileName = d.Name, Size = s.Files[d.Key].Data.Length };
        }

        object OrderCount(Call c)
        {
            var id = CustomerScope(c);
            var orders = s.Visible(c.User).Where(o => id == null || o.Customer.Id == id).ToList();
            int Count(int status) => orders.Count(o => o.StatusId == status);
            return new OrderCountQueryResponse
            {
                Result = new OrderCountResponse
                {
                    PendingOrders = Count(1), ApprovedOrders = Count(2), IssuedOrders = Count(4), ExpiredOrder = Count(6),
                    RequestReplacement = Count(10), IssuedAwaitingApproval = Count(11), IssuedDepotRejected = Count(12),
                },
            };
        }

        /// <summary>Filters are ANDed; 0 means any. Newest first; ordersCount counts every match, totalCount every order the user may see.</summary>
        object Search(Call c)
        {
            var r = c.Body<OrderListRequestSlow>();
            var all = s.Visible(c.User).ToList();
            var text = r.SearchText?.Trim();
            var found = all.Where(o =>
                    (r.CustomerId == 0 || o.Customer.Id == r.CustomerId) && (r.DepotId == 0 || o.DepotId == r.DepotId)
                    && (r.DriverId == 0 || o.DriverId == r.DriverId) && (r.StatusId == 0 || o.StatusId == r.StatusId)
                    && (r.VehicleId == 0 || o.VehicleId == r.VehicleId)
                    && (r.OrderType != OrderType._1 && r.OrderType != OrderType._2 || o.OrderTypeId == (int)r.OrderType)
                    && (r.MinOrderDate == null || o.DateCreated >= r.MinOrderDate.Value.ToLocalTime().Date)
                    && (r.MaxOrderDate == null || o.DateCreated < r.MaxOrderDate.Value.ToLocalTime().Date.AddDays(1))
                    && (string.IsNullOrEmpty(text) || new[] { o.ServiceOrderPrefix + o.Id, o.OrderNumber, o.TruckRegistrationNumber, o.DepotName, o.Customer.Name, o.DriverName }
                        .Any(f => f?.Contains(text, StringComparison.OrdinalIgnoreCase) == true)))
                .OrderByDescending(o => o.DateCreated).ThenByDescending(o => o.Id).ToList();
            var perPage = r.CountPerPage > 0 ? r.CountPerPage : 10;
            return new OrderListQueryResponse
            {
                Result = new OrderListResponse
                {
                    Orders = found.Skip((Math.Max(r.PageNumber, 1) - 1) * perPage).Take(perPage).Cast<OrderResponse>().ToList(),
                    OrdersCount = found.Count, TotalCount = all.Count,
                },
            };
        }

        /// <summary>The drivers (customer category 11) and attendants (depot category 8) for an order, or for the user's own customer or depot when the order id is 0.</summary>
        object DriversAttendants(Call c)
        {
            var r = c.Body<DriversAttendantsRequest>();
            var o = r.OrderId == 0 ? null : OrderFor(c.User, r.OrderId);
            var customerId = o?.Customer.Id ?? c.User.CustomerId;
            var depotId = o?.DepotId ?? c.User.DepotId;
            DriverAttendantResponse Item(User u) => new DriverAttendantResponse { Id = u.Id, Username = u.UserName, DisplayName = Name(u) };
            return new DriversAttendantsQueryResponse
            {
                Result = new DriversAttendantsResponse
                {
                    Driver = s.Users.Where(u => u.Active && u.Type == "customer" && u.Category == 11 && u.CustomerId == customerId).Select(Item).ToList(),
                    Attendants = s.Users.Where(u => u.Active && u.Type == "depot" && u.Category == 8 && u.DepotId == depotId).Select(Item).ToList(),
                    ValidateDriver = s.Customer(customerId)?.DriverOrderIssueValidation ?? false,
                    ValidateAttendant = s.Depot(depotId)?.ValidateAttendant ?? false,
                },
            };
        }

        /// <summary>The order's driver rates the attendant; a depot user rates the driver.</summary>
        object RateOrder(Call c)
        {
            var r = c.Body<RateOrderRequest>();
            var o = OrderFor(c.User, r.OrderId);
            if (r.Rating < 1)
                throw new Fail(400, "A rating is 1 to 5.");
            if (o.DriverId == c.User.Id)
                o.AttendantRating = r.Rating;
            else if (c.User.Type == "depot")
                o.DriverRating = r.Rating;
            else
                throw new Fail(403, "Only the order's driver or its depot rates it.");
            return new RateOrderCommandResponse { Rated = true };
        }

        /// <summary>A customer's user asks for a cancellation; the back office cancels.</summary>
        object CancelOrder(Call c)
        {
            var r = c.Body<CancelOrderRequest>();
            var o = OrderFor(c.User, r.OrderId);
            var reason = s.CancelReasons.FirstOrDefault(x => x.Id == r.ReasonId) ?? throw new Fail(400, "Unknown cancel reason.");
            if (c.User.Type == "customer")
            {
                if (!o.Customer.CanCancelOrders)
                    throw new Fail(403, "This customer may not cancel orders.");
                if (o.StatusId != 1 && o.StatusId != 2)
                    throw new Fail(400, "Only a pending or approved order can be cancelled.");
                o.RequestedCancellationReasonId = reason.Id;
                o.RequestedCancellationReason = reason.Value;
                s.SetStatus(o, 9);
            }
            else if (BackOffice(c.User))
            {
                if (!new[] { 1, 2, 9, 12 }.Contains(o.StatusId))
                    throw new Fail(400, "This order can no longer be cancelled.");
                o.CancellationReasonId = reason.Id;
                o.CancellationReason = reason.Value;
                o.CancelledBy = Who(c.User);
                o.CancellationDate = DateTime.Now;
                s.SetStatus(o, 8);
            }
            else
                throw new Fail(403, "A depot cannot cancel orders.");
            return new CancelOrderCommandResponse { Success = true };
        }

        object Reinstate(Call c)
        {
            var r = c.Body<ReinstateIssueRequest>();
            var o = OrderFor(c.User, r.OrderId);
            if (!BackOffice(c.User))
                throw new Fail(403, "Only the back office reinstates an issue.");
            if (o.StatusId != 12)
                throw new Fail(400, "Only an issue the depot rejected can be reinstated.");
            if (string.IsNullOrWhiteSpace(r.ReinstateReason))
                throw new Fail(400, "A reinstate reason is required.");
            o.ReinstateReason = r.ReinstateReason;
            s.SetStatus(o, 11);
            return new ReinstateIssueCommandResponse();
        }

        Order AwaitingApproval(User u, int orderId)
        {
            var o = OrderFor(u, orderId);
            if (!u.Functions.Contains(43))
                throw new Fail(403, "This user may not approve issued orders.");
            if (o.StatusId != 11)
                throw new Fail(400, "The order is not awaiting approval.");
            return o;
        }

        void Approve(Order o)
        {
            o.DepotApprovalDateTime = DateTime.Now;
            s.SetStatus(o, 4);
        }

        /// <summary>Issues an approved fuel order, or (approval) approves an issue awaiting it. Where the depot
        /// needs approval, an issue waits for it. PINs given are checked; required ones must be given.</summary>
        object IssueOrder(Call c)
        {
            var r = c.Body<IssueOrderRequest>();
            var u = c.User;
            var o = r.Approval ? AwaitingApproval(u, r.OrderId) : OrderFor(u, r.OrderId);
            if (u.Type != "depot")
                throw new Fail(403, "Only a depot issues orders.");
            if (!r.Approval && (o.StatusId != 2 || o.OrderTypeId != 1))
                throw new Fail(400, "Only an approved fuel order can be issued.");
            if (r.LitresIssued <= 0)
                throw new Fail(400, "Litres issued must be more than 0.");
            var driver = s.UserById(r.DriverId);
            var attendant = s.UserById(r.AttendantId);
            var errors = new List<string>();
            if (!string.IsNullOrEmpty(r.DriverPin) && (driver?.CustomerId != o.Customer.Id || !SamePin(driver.Pin, r.DriverPin)))
                errors.Add("Invalid Driver Pin.");
            if (!string.IsNullOrEmpty(r.AttendantPin) && (attendant?.DepotId != o.DepotId || !SamePin(attendant.Pin, r.AttendantPin)))
                errors.Add("Invalid Attendant Pin.");
            if (!r.Approval && o.ValidateDriver && string.IsNullOrEmpty(r.DriverPin))
                errors.Add("Driver Pin is required for this customer.");
            if (!r.Approval && o.ValidateAttendant && string.IsNullOrEmpty(r.AttendantPin))
                errors.Add("Attendant Pin is required at this depot.");
            if (errors.Count > 0)
                throw new Fail(400, string.Join(" ", errors));

            o.LitresIssued = r.LitresIssued;
            o.OpeningLitres = r.OpeningLiters ?? 0;
            o.ClosingLitres = r.ClosingLiters ?? 0;
            o.OdometerReading = r.OdReading;
            o.VoucherNumber = r.VoucherNumber;
            o.DepotComment = r.DepotComment;
            o.DateIssued = r.IssueDate.ToLocalTime();
            if (driver != null)
            {
                o.DriverId = driver.Id;
                o.DriverName = Name(driver);
                o.IsDriverPinVerified = !string.IsNullOrEmpty(r.DriverPin);
            }
            if (attendant != null)
            {
                o.AttendantId = attendant.Id;
                o.AttendantName = Name(attendant);
                o.IsAttendantPinVerified = !string.IsNullOrEmpty(r.AttendantPin);
            }
            if (r.Approval)
                Approve(o);
            else
            {
                o.IssuedBy = Who(u);
                o.SystemIssueDate = DateTime.Now;
                s.SetStatus(o, s.Depot(o.DepotId).IssueApproval ? 11 : 4);
            }
            return new IssueOrderCommandResponse();
        }

        // The app sends the PINs of an issue as numbers ("0815" as "815").
        static bool SamePin(string stored, string given) =>
            int.TryParse(stored, out var a) && int.TryParse(given, out var b) && a == b;

        object RejectPreIssued(Call c)
        {
            var r = c.Body<RejectPreIssuedOrderRequest>();
            var o = AwaitingApproval(c.User, r.OrderId);
            if (string.IsNullOrWhiteSpace(r.Reason))
                throw new Fail(400, "A rejection reason is required.");
            o.DepotRejectReason = r.Reason;
            s.SetStatus(o, 12);
            return new RejectPreIssuedOrderResponse();
        }

        object ApprovePreIssued(Call c)
        {
            var orders = (c.Body<ApprovePreIssuedOrdersRequest>().OrderIds ?? new List<int>()).Select(id => AwaitingApproval(c.User, id)).ToList();
            orders.ForEach(Approve);
            return new ApprovePreIssuedOrdersResponse();
        }

        /// <summary>The ordering user's customer, refused (400) with the text the app looks for when on hold or in-active.</summary>
        CustomerResponse OrderingCustomer(User u)
        {
            var customer = s.Customer(u.CustomerId) ?? throw new Fail(403, "Only a customer's user places orders.");
            if (!u.Functions.Contains(13))
                throw new Fail(403, "This user may not place orders.");
            if (customer.StatusId == 2)
                throw new Fail(400, "The customer account is on hold.");
            if (customer.StatusId == 3)
                throw new Fail(400, "Customer In-active.");
            return customer;
        }

        Depot OrderingDepot(int id)
        {
            var depot = s.Depot(id);
            if (depot == null || !depot.Active)
                throw new Fail(400, "Unknown depot.");
            if (depot.IsDepotOutOfStock)
                throw new Fail(400, $"Depot {depot.Name} has no stock.");
            return depot;
        }

        object PlaceOrder(Call c)
        {
            var customer = OrderingCustomer(c.User);
            var requests = c.Body<AddOrderRequest>().Orders;
            if (requests == null || requests.Count == 0)
                throw new Fail(400, "No orders were sent.");
            var checkedOrders = requests.Select(x =>
            {
                var depot = OrderingDepot(x.DepotId);
                var vehicle = s.Vehicles.FirstOrDefault(v => v.Id == x.VehicleId && v.CustomerId == customer.Id && v.Active)
                    ?? throw new Fail(400, "Unknown or in-active vehicle.");
                Service service = null;
                if (x.OrderType == OrderType._2)
                {
                    service = s.Services.FirstOrDefault(v => v.Id == x.ServiceId) ?? throw new Fail(400, "Unknown service.");
                    if (!service.Depots.Contains(depot.Id))
                        throw new Fail(400, $"Depot {depot.Name} does not offer {service.Value}.");
                    if ((x.Quantity ?? 0) <= 0)
                        throw new Fail(400, "The quantity must be more than 0.");
                }
                else if (!s.Prices.Any(p => p.CustomerId == customer.Id && p.DepotId == depot.Id))
                    throw new Fail(400, $"Depot {depot.Name} has no price for this customer.");
                else if (x.Fill && !(depot.AllowFill && customer.FillAllowed))
                    throw new Fail(400, "Fill orders are not allowed here.");
                else if (!x.Fill && x.Litres <= 0)
                    throw new Fail(400, "Litres must be more than 0.");
                var driver = s.UserById(x.Driver);
                if (x.Driver != null && (driver?.CustomerId != customer.Id || driver.Category != 11))
                    throw new Fail(400, "Unknown driver.");
                return (x, depot, vehicle, service);
            }).ToList();
            foreach (var (x, depot, vehicle, service) in checkedOrders)
            {
                var quantity = service != null ? x.Quantity.Value : x.Fill ? customer.FillAmount : x.Litres;
                var o = s.NewOrder(c.User, depot, vehicle, service, quantity, x.Fill, x.OrderNumber, x.Driver, DateTime.Now);
                o.CustomerComment = x.DepotComment;
                o.Direction = x.Direction == 1 ? "North" : x.Direction == 2 ? "South" : null;
            }
            return new OrderAddCommandResponse();
        }

        /// <summary>Places the same order again for one marked RequestReplacementOrder, which is then closed.</summary>
        object ReplaceOrder(Call c)
        {
            var r = c.Body<ReplaceOrderRequest>();
            OrderingCustomer(c.User);
            var old = OrderFor(c.User, r.OrderId);
            if (old.StatusId != 10)
                throw new Fail(400, "Only an order marked for replacement can be replaced.");
            var o = s.NewOrder(c.User, OrderingDepot(old.DepotId), s.Vehicle(old.VehicleId), s.Services.FirstOrDefault(x => x.Id == old.ServiceId),
                old.Litres, old.Fill, old.OrderNumber, old.DriverId, DateTime.Now);
            o.IsReplacement = true;
            o.ReplacedOrderId = old.Id;
            o.Direction = old.Direction;
            old.CancellationReason = "Replaced by order " + o.Id;
            old.CancellationDate = DateTime.Now;
            s.SetStatus(old, 8);
            return new ReplaceOrderCommandResponse();
        }

        IEnumerable<VehicleResponse> VehiclesOf(User u) => u.Type == "customer" ? s.Vehicles.Where(v => v.CustomerId == u.CustomerId) : s.Vehicles;

        object SearchVehicles(Call c)
        {
            var r = c.Body<VehicleListRequest>();
            var text = r.SearchText?.Trim();
            var perPage = r.CountPerPage > 0 ? r.CountPerPage : 100;
            var found = VehiclesOf(c.User).Where(v => string.IsNullOrEmpty(text)
                || new[] { v.Vrn, v.Description, v.FleetNumber, v.TrailerFleetVrn }.Any(f => f?.Contains(text, StringComparison.OrdinalIgnoreCase) == true));
            return new VehicleListQueryResponse
            {
                Result = new VehicleListResponse { Vehicles = found.Skip((Math.Max(r.PageNumber, 1) - 1) * perPage).Take(perPage).ToList() },
            };
        }

        CustomerResponse VehicleOwner(User u, int customerId, int vehicleId, string vrn)
        {
            var customer = s.Customer(customerId) ?? throw new Fail(404, "No such customer.");
            if (u.Type == "depot" || u.Type == "customer" && u.CustomerId != customerId)
                throw new Fail(403, "Not this user's customer.");
            if (string.IsNullOrWhiteSpace(vrn))
                throw new Fail(400, "A VRN is required.");
            if (s.Vehicles.Any(v => v.Id != vehicleId && v.CustomerId == customerId && Same(v.Vrn, vrn)))
                throw new Fail(409, "A vehicle with this VRN already exists.");
            return customer;
        }

        object AddVehicle(Call c)
        {
            var r = c.Body<AddVehicleRequest>();
            var v = r.Vehicle ?? throw new Fail(400, "A vehicle is required.");
            var customer = VehicleOwner(c.User, r.CustomerId, 0, v.Vrn);
            s.Vehicles.Add(new VehicleResponse
            {
                Id = s.Vehicles.Max(x => x.Id) + 1, CustomerId = customer.Id, ContractorName = customer.Name, Vrn = v.Vrn.Trim(),
                Description = v.Description, FleetNumber = v.FleetNumber, TrailerFleetVrn = v.TrailerFleetVrn, Active = v.Active,
            });
            return new VehicleAddCommandResponse();
        }

        object EditVehicle(Call c)
        {
            var r = c.Body<EditVehicleRequest>();
            VehicleOwner(c.User, r.CustomerId, r.Id, r.Vrn);
            var v = s.Vehicles.FirstOrDefault(x => x.Id == r.Id && x.CustomerId == r.CustomerId) ?? throw new Fail(404, "No such vehicle.");
            v.Vrn = r.Vrn.Trim();
            v.Description = r.Description;
            v.FleetNumber = r.FleetNumber;
            v.TrailerFleetVrn = r.TrailerFleetVrn;
            v.Active = r.Active;
            return new VehicleEditCommandResponse();
        }
    }
}
