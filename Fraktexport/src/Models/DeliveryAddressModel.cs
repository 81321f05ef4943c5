/*
 * Reads delivery addresses from the ERP through a DeliveryAddress record cursor and turns each
 * record into a plain model. GetAll walks every record in key order, and GetModified walks
 * backward in update order to collect recently changed ones. Get stores a full read in the shared
 * instance. Both readers are lazy iterators: the cursor opens on the first MoveNext and is
 * disposed when enumeration ends or the enumerator is disposed, so rows are read only as the
 * caller consumes them. When CurrentErpSystem.IsFiguratorWithNeedOfRefactor() is true, both
 * readers yield one empty model instead.
 */
using System;
using System.Collections.Generic;

using BELNOLIO.Adk.Models;
using Fraktexport.Controllers;
using Fraktexport.Helpers;

namespace Fraktexport.Models
{
    public class DeliveryAddressModel
    {
        /// <summary>
        /// Created by Instance on first access and never reset in this class.
        /// </summary>
        private static DeliveryAddressModel instance = null;
        
        /// <summary>
        /// Filled by Get with the result of the latest full read.
        /// </summary>
        private List<DeliveryAddressModel> addresses = null;

        public static DeliveryAddressModel Instance
        {
            get { 
                if(instance == null)
                    instance = new DeliveryAddressModel();
                return instance; 
            }
        }

        private DateTime? lastSync { get; set; }
        public DeliveryAddressModel()
        {
            this.lastSync = null;
            this.addresses = null;
        }
        public static IEnumerable<DeliveryAddressModel> GetAll()
        {
            // For this ERP case, one model is returned with every property null and Id 0, so
            // callers still receive exactly one element.
            if (CurrentErpSystem.IsFiguratorWithNeedOfRefactor())
            {
                yield return new DeliveryAddressModel();
            } else
            {
                using (DeliveryAddress address = new DeliveryAddress())
                {
                    address.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.ADK_SORT_ORDER_KEY_1;
                    bool bResult = address.AdkNavFirst();
                    // The loop is entered only if the cursor found a first record. Inside the
                    // do-while, continue jumps to the while condition, so skipped records still
                    // advance the cursor.
                    if (bResult) do
                        {
                            // Records with Id 0 are skipped.
                            if (address.Id == 0) continue;
                            DeliveryAddressModel m = null;
                            try
                            {
                                
                                m = new DeliveryAddressModel()
                                {
                                    CustomerNo = address.Customer_number,
                                    Name = address.Delivery_name,
                                    Address = address.Delivery_address,
                                    Address2 = address.Delivery_address2,
                                    ZipCode = address.Zipcode,
                                    City = address.City,
                                    CountryCode = address.Code_of_country,
                                    Country = address.Country,
                                    VisitingAddress = address.Visiting_address,
                                    EanLoc = address.Eanloc,
                                    Telephone1 = address.Telephone1,
                                    Telephone2 = address.Telephone2,
                                    Telephone3 = address.Telephone3,
                                    Fax = address.Fax
                                };
                                // The Id conversion has its own catch, so a failure leaves Id at 0
                                // but the address is still yielded.
                                try
                                {
                                    m.Id = Convert.ToDouble(address.Id);
                                }
                                catch { }
                            }
                            catch (Exception ex)
                            {
                                // An exception while reading a record's fields is logged, that
                                // record is skipped, and the walk goes on to the next one.
                                LogController.Instance.ItemError("Misslyckades med adress: " + ex.Message, ex);
                            }
                            if (m != null)
                                yield return m;
                        } while (address.AdkNavNext(readNext:true));
                }
            }
        }

        /// <summary>
        /// Yields addresses stamped on or after a cutoff date, walking the update order from the
        /// end. The cutoff is dt's date with the time dropped, or today's date when dt is null. For
        /// example, dt at 14:30 on some day gives midnight of that day, so a record stamped 09:00
        /// that day is included and one from the previous evening ends the walk. Unlike GetAll,
        /// CustomerNo and Id are not filled.
        /// </summary>
        public static IEnumerable<DeliveryAddressModel> GetModified(DateTime? dt)
        {
            if (CurrentErpSystem.IsFiguratorWithNeedOfRefactor())
            {
                yield return new DeliveryAddressModel();
            } else
            {
                using (DeliveryAddress address = new DeliveryAddress())
                {
                    address.ResetStruct();
                    address.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.ADK_SORT_ORDER_OLD_UPDATE;
                    bool bResult = address.AdkNavLast();
                    if (bResult) do
                        {
                            // The walk breaks at the first record older than the cutoff, so it
                            // stops there rather than skipping that record and reading further.
                            if (address.Timestamp < (dt == null ? DateTime.Now.Date : dt.Value.Date)) break;
                            // Records without a delivery name are left out.
                            if (string.IsNullOrWhiteSpace(address.Delivery_name))
                                continue;
                            DeliveryAddressModel m = null;
                            try
                            {
                                m = new DeliveryAddressModel()
                                {
                                    Name = address.Delivery_name,
                                    Address = address.Delivery_address,
                                    Address2 = address.Delivery_address2,
                                    ZipCode = address.Zipcode,
                                    City = address.City,
                                    CountryCode = address.Code_of_country,
                                    Country = address.Country,
                                    VisitingAddress = address.Visiting_address,
                                    EanLoc = address.Eanloc,
                                    Telephone1 = address.Telephone1,
                                    Telephone2 = address.Telephone2,
                                    Telephone3 = address.Telephone3,
                                    Fax = address.Fax
                                };
                            }
                            catch (Exception ex)
                            {
                                LogController.Instance.ItemError("Misslyckades med adress: " + ex.Message, ex);
                            }
                            if (m != null)
                                yield return m;
                        } while (address.AdkNavPrior());
                }
            }
        }

        /// <summary>
        /// Reads all addresses eagerly into a new list, replacing any earlier one, and returns that
        /// same list object. Callers therefore see this cached list until the next call.
        /// </summary>
        public IEnumerable<DeliveryAddressModel> Get()
        {
            this.addresses = new List<DeliveryAddressModel>(GetAll());
            return this.addresses;
        }
        
        public string DeliveryName { get; set; }
        public string Name { get; set; }
        public string EanLoc { get; set; }
        public string CountryCode { get; set; }
        public string Address2 { get; set; }
        public string Address { get; set; }
        public string Country { get; set; }
        public string VisitingAddress { get; set; }
        public string Fax { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
            
        public double Id { get; set; }
        public string Telephone1 { get; set; }
        public string Telephone2 { get; set; }
        public string Telephone3 { get; set; }
        public string CustomerNo { get; set; }
    }
}
