/*
 * Picks contact details for a Figurator order header. Each getter prefers the value on the
 * delivery address, then falls back to the header's contact value, and returns an empty string
 * when both are null or empty.
 */
using Belnolio.Figurator.Libs.Shared.Features.Common.Models.Order;

using System;

namespace Fraktexport.Helpers
{
    public static class FiguratorAddressHelper
    {
        public static string GetEmail(BelnolioOrderHeader orderHeader)
        {
            if (orderHeader == null)
            {
                throw new ArgumentNullException(nameof(orderHeader));
            }

            // Only the header itself is null-checked. A null BelnolioDeliveryAddress throws
            // NullReferenceException here.
            if (!string.IsNullOrEmpty(orderHeader.BelnolioDeliveryAddress.Email))
            {
                return orderHeader.BelnolioDeliveryAddress.Email;
            }
            if (!string.IsNullOrEmpty(orderHeader.ContactEmail))
            {
                return orderHeader.ContactEmail;
            }

            return string.Empty;
        }

        public static string GetPhone(BelnolioOrderHeader orderHeader)
        {
            if (orderHeader == null)
            {
                throw new ArgumentNullException(nameof(orderHeader));
            }

            if (!string.IsNullOrEmpty(orderHeader.BelnolioDeliveryAddress.Phone))
            {
                return orderHeader.BelnolioDeliveryAddress.Phone;
            }
            if (!string.IsNullOrEmpty(orderHeader.ContactPhone))
            {
                return orderHeader.ContactPhone;
            }

            return string.Empty;
        }

        /// <summary>
        /// Uses the same phone sources in the same order as GetPhone, so it returns the same
        /// number.
        /// </summary>
        public static string GetSms(BelnolioOrderHeader orderHeader)
        {
            if (orderHeader == null)
            {
                throw new ArgumentNullException(nameof(orderHeader));
            }

            if (!string.IsNullOrEmpty(orderHeader.BelnolioDeliveryAddress.Phone))
            {
                return orderHeader.BelnolioDeliveryAddress.Phone;
            }
            if (!string.IsNullOrEmpty(orderHeader.ContactPhone))
            {
                return orderHeader.ContactPhone;
            }

            return string.Empty;
        }
    }
}
