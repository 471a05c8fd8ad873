/*
 * Carries the criteria for an order search: an archive flag, customer and depot ids, an order
 * status and a minimum-to-maximum date range.
 */
using System;
using Syvelia.Mobile.Core.ViewModels.Base;

namespace Syvelia.Mobile.Core.Models
{
    public class ArchiveOrderSearchModel 
    {
        public bool Archive { get; set; }
        public int CustomerId { get; set; }
        public int DepotId { get; set; }
        public OrderStatus StatusId { get; set; }
        public DateTime MinDate { get; set; }
        public DateTime MaxDate { get; set; }
    }
}
