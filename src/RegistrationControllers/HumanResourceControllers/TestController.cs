/*
 * Hands person records, together with their phone and abnet tables, to TestEntity for saving,
 * loading, updating and removal. Each method makes a new entity and forwards its arguments
 * unchanged, and the controller keeps no state. Saving and updating take the main fields as a
 * dictionary and the related rows as two DataTables. The two Remove methods clear a person's
 * related rows by personId and return nothing.
 */
using System.Transactions;
using System.Data;
using System.Security.Cryptography;
using System.Collections.Generic;
using BridaRa;
using BridaRa.RegistrationEntities.HumanResourceEntities;
namespace ZENNORIA.RegistrationControllers.HumanResourceControllers
{
    public class TestController
    {
        #region method for Inserting the person Information to the database (UI -> Add)
        /// <summary>
        /// Thif method is used to Insert just the person information
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool SaveTestData(Dictionary<string, string> data)
        {
            TestEntity obj = new TestEntity();
            return obj.SaveTestData(data);
        }

        /// <summary>
        /// Takes the abnet table before the phone table, while UpdateTest and UpdateTestNewPhone
        /// take them the other way round, so arguments must follow each signature.
        /// </summary>
        public bool SaveAgelgayData(Dictionary<string, string> data, DataTable abnet, DataTable phone)
        {
            TestEntity obj = new TestEntity();
            return obj.SaveAgelgayData(data, abnet, phone);
        }
        #endregion

        public DataTable LoadTest()
        {
            TestEntity obj = new TestEntity();
            return obj.LoadTest();
        }
        public DataTable LoadTest(int id)
        {
            TestEntity obj =
                new TestEntity();
            return obj.LoadTest(id);
        }
        public bool UpdateTest(Dictionary<string, string> data,DataTable phone, DataTable abnet)
        {
            TestEntity obj =
                new TestEntity();
            return obj.UpdateTest(data, phone, abnet);
        }

        public DataTable LoadAdressData(int personId)
        {
            TestEntity obj = new TestEntity();
            return obj.LoadAdressData(personId);
        }

        public bool UpdateTestNewPhone(Dictionary<string, string> Data,
            DataTable phone, DataTable abnet)
        {
            TestEntity obj =
                new TestEntity();
            return obj.UpdateTestNewPhone(Data, phone, abnet);
        }

        /// <summary>
        /// Returns nothing, so the caller gets no count or flag back and sees a failure only if the
        /// entity throws.
        /// </summary>
        public void RemovePhoneAdrees(int personId)
        {
            TestEntity obj =
                        new TestEntity();
            obj.RemovePhoneAdrees(personId);
        }
       
        public DataTable LoadAbnetData(int personId)
        {
            TestEntity obj =
                new TestEntity();
           return  obj.LoadAbnetData(personId); 
        }
        public void RemoveAbnetTemhrtoch(int personId)
        {
            TestEntity obj =
               new TestEntity();
            obj.RemoveAbnetTemhrtoch(personId);
        }
    }
}
