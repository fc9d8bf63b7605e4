/*
 * Passes shumet records, shumet letters and date-range list reports between callers and
 * ShumetShiretEnitity, with one thin method per operation. Every method builds its own entity
 * instance, forwards its arguments unchanged and returns the entity's DataTable or bool as is. So
 * no state is shared between calls, and no call order is required by this class.
 */
using System;
using System.Collections.Generic;
using BridaRa.RegistrationEntities.AllocationEntities;
using System.Data;

namespace ZENNORIA.AllocationControllers
{
    public class ShumetShiretController
    {
        /// <summary>
        /// //load all agelglot shumet data
        /// </summary>
        /// <returns></returns>
        public DataTable LoadAgelglotShumetData()
        {
            ShumetShiretEnitity shumetShiretEnitity = new ShumetShiretEnitity();
            return shumetShiretEnitity.LoadAgelglotShumetData();
        }

        /// <summary>
        /// Nothing here checks the dictionary's keys or values. A missing key or a null map is
        /// handled however the entity handles it, and any exception it throws reaches the caller
        /// uncaught.
        /// </summary>
        public bool SaveShumetData(Dictionary<string, string> ShumetData)
        {
            ShumetShiretEnitity shumetShiretEnitity = new ShumetShiretEnitity();
            return shumetShiretEnitity.SaveShumetData(ShumetData);
        }

        /// <summary>
        /// //update shumet 
        /// </summary>
        /// <param name="ShumetData"></param>
        /// <returns></returns>
        public bool UpdateShumetData(Dictionary<string, string> ShumetData)
        {
            ShumetShiretEnitity shumetShiretEnitity = new ShumetShiretEnitity();
            return shumetShiretEnitity.UpdateShumetData(ShumetData);
        }

        public DataTable LoadAgelglotShumetData(int shumetId)
        {
            ShumetShiretEnitity shumetShiretEnitity = new ShumetShiretEnitity();
            return shumetShiretEnitity.LoadAgelglotShumetData(shumetId);
        }

        public DataTable LoadAgelgayShumetLetter(int shumetId)
        {
            ShumetShiretEnitity shumetShiretEnitity = new ShumetShiretEnitity();
            return shumetShiretEnitity.LoadAgelgayShumetLetter(shumetId);
        }

        public DataTable ShumetShiretListReport( DateTime sDate, DateTime eDate)
        {
            ShumetShiretEnitity shumetShiretEnitity = new ShumetShiretEnitity();
            return shumetShiretEnitity.ShumetShiretListReport( sDate, eDate);
        }

        /// <summary>
        /// This is the same report as the two-date overload, with typeId forwarded as an extra
        /// first argument. Neither overload checks that sDate comes before eDate; both dates reach
        /// the entity as given.
        /// </summary>
        public DataTable ShumetShiretListReport(int typeId,DateTime sDate, DateTime eDate)
        {
            ShumetShiretEnitity shumetShiretEnitity = new ShumetShiretEnitity();
            return shumetShiretEnitity.ShumetShiretListReport( typeId,sDate, eDate);
        }


    }
}
