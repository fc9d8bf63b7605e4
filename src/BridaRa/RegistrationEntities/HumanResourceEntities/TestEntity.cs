/*
 * Wraps one AgelgayInformationEntity and forwards each call to it, returning its result untouched;
 * every save and update call adds null as the last argument, and none of them adds checks of its
 * own.
 */
using System.Collections.Generic;
using System.Data;

namespace BridaRa.RegistrationEntities.HumanResourceEntities
{
    /// <summary>
    /// The same employee records as AgelgayInformationEntity; each member hands its call to the member that does the same.
    /// </summary>
    public class TestEntity
    {
        /// <summary>
        /// Created with the wrapper and used by every method, so all calls on one TestEntity go
        /// through the same instance.
        /// </summary>
        private readonly AgelgayInformationEntity agelgay = new AgelgayInformationEntity();

        public bool SaveTestData(Dictionary<string, string> data)
        {
            return agelgay.SaveAgelgayBasicData(data, null);
        }

        public bool SaveAgelgayData(Dictionary<string, string> data, DataTable abnet, DataTable phone)
        {
            // The callee takes the phone table before the abnet table, but this method receives
            // them the other way round, so they are swapped here.
            return agelgay.SaveAgelgayData(data, phone, abnet, null);
        }

        public DataTable LoadTest()
        {
            return agelgay.LoadAgelgayInformation();
        }

        public DataTable LoadTest(int id)
        {
            return agelgay.LoadAgelgayInformation(id);
        }

        public bool UpdateTest(Dictionary<string, string> data, DataTable phone, DataTable abnet)
        {
            // Unlike SaveAgelgayData, the parameters here already arrive phone then abnet and pass
            // straight through.
            return agelgay.UpdateAgelgayData(data, phone, abnet, null);
        }

        public DataTable LoadAdressData(int personId)
        {
            return agelgay.LoadAdressData(personId);
        }

        public bool UpdateTestNewPhone(Dictionary<string, string> Data, DataTable phone, DataTable abnet)
        {
            return agelgay.UpdateAgelgayNewPhone(Data, phone, abnet, null);
        }

        public void RemovePhoneAdrees(int personId)
        {
            agelgay.RemovePhoneAdrees(personId);
        }

        public DataTable LoadAbnetData(int personId)
        {
            return agelgay.LoadAbnetData(personId);
        }

        public void RemoveAbnetTemhrtoch(int personId)
        {
            agelgay.RemoveAbnetTemhrtoch(personId);
        }
    }
}
