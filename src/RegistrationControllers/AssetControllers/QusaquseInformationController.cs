/*
 * Routes qusa & quse records between callers and QusaquseInformationEntity. It saves and updates
 * records, loads them all at once or by ID, type, name or code, checks codes for clashes and
 * adjusts stock quantities. Each method builds its own entity, forwards its arguments in the order
 * it received them and returns the entity's answer, so the controller holds no state. Quantity
 * changes go through two void setters, one for issued amounts and one for returned amounts, and
 * neither gives the caller a success flag.
 */
using System.Linq;
using System.Data;
using System.Transactions;
using System.Security.Cryptography;
using System.Collections.Generic;
using BridaRa;
using BridaRa.RegistrationEntities;
using BridaRa.RegistrationEntities.AssetEntities;
namespace ZENNORIA.RegistrationControllers.AssetControllers
{
    public class QusaquseInformationController
    {
        #region method for Inserting the Qusa & Quse Information for the whole application (UI -> Add)
        /// <summary>
        /// Thif method is used to Insert just the qusa & quse information
        /// </summary>
        /// <param name="qData"></param>
        /// <returns></returns>
        public bool SaveQuseData(Dictionary<string, string> qData)
        {
            QusaquseInformationEntity obj = new QusaquseInformationEntity();
            return obj.SaveQuseData(qData);
        }
        #endregion

        #region method for loading Qusa & Quse Information from Database
        /// <summary>
        /// this method is used loaf qusa & quse information
        /// </summary>
        /// <returns></returns>
        public DataTable LoadQuseInformation()
        {
            QusaquseInformationEntity obj = new QusaquseInformationEntity();
            return obj.LoadQuseInformation();
        }
        /// <summary>
        /// Overload keyed by ID, while LoadQuseInformationForUpdate just below makes a different
        /// entity query for the same ID.
        /// </summary>
        public DataTable  LoadQuseInformation(int id)
        {
           QusaquseInformationEntity obj=new
               QusaquseInformationEntity () ;
           return obj.LoadQuseInformation(id);
        }
        public DataTable  LoadQuseInformationForUpdate(int id)
        {
           QusaquseInformationEntity obj=new
               QusaquseInformationEntity () ;
           return obj.LoadQuseInformationForUpdate(id);
        }
      
      
        
   
        /// <summary>
        /// Passes both the record ID and the code, and the bool comes straight from the entity.
        /// </summary>
        public bool IsQuseCodeExist(int id ,string code)
        {
           QusaquseInformationEntity obj=new
               QusaquseInformationEntity () ;
           return obj.IsQuseCodeExistn(id, code);
        }

        public bool UpdateQuseData(Dictionary<string, string> quseData)
        {
           QusaquseInformationEntity obj=new
               QusaquseInformationEntity () ;
           return obj.UpdateQuseData(quseData);
        }

        /// <summary>
        /// Filters by a numeric quse type, and LoadAssetNameAndCodWithType further down also takes
        /// a type.
        /// </summary>
        public DataTable LoadQuseNamesWithGiventQuseType(int QuseTtype)
        {
            QusaquseInformationEntity obj = new
                QusaquseInformationEntity();
            return obj.LoadQuseNamesWithGiventQuseType(QuseTtype);
        }

        public DataTable LoadQuaseCodeForGivenNme(string name)
        {
            QusaquseInformationEntity obj =
                new QusaquseInformationEntity();
            return obj.LoadQuaseCodeForGivenNme(name);
        }
        /// <summary>
        /// Returns an int array built by the entity. The entity fixes which position holds the ID
        /// and which holds the available amount, so callers must index the array to match.
        /// </summary>
        public int[] GetQuseIDAndAvailaileblaAmountForGivenCode(string code)
        {
            QusaquseInformationEntity obj =
              new QusaquseInformationEntity();
            return obj.GetQuseIDAndAvailaileblaAmountForGivenCode(code);
        }
        /// <summary>
        /// Nothing is returned, so a caller learns of a failed quantity change only if the entity
        /// throws.
        /// </summary>
        public void SetQuseQuantity(int quseId,int reQuantity)
        {
            QusaquseInformationEntity obj =
          new QusaquseInformationEntity();
            obj.SetQuseQuantity(quseId, reQuantity);
        }

        /// <summary>
        /// Maps a code string to an int ID, without the amount that
        /// GetQuseIDAndAvailaileblaAmountForGivenCode also returns.
        /// </summary>
        public int GetQuaseCodeIDForGivenCode(string code)
        {
          QusaquseInformationEntity obj =
          new QusaquseInformationEntity();
            return obj.GetQuaseCodeIDForGivenCode(code);

        }
        /// <summary>
        /// Counterpart of SetQuseQuantity for returned items, and likewise returns nothing to
        /// check.
        /// </summary>
        public void SetReturnedQuseQuantity(int quseId,int retQuantity)
        {
            QusaquseInformationEntity obj =
              new QusaquseInformationEntity();
            obj.SetReturnedQuseQuantity(quseId, retQuantity);
        }

        public DataTable LoadAssetNameAndCodWithType(int type)
        {
            QusaquseInformationEntity obj =
              new QusaquseInformationEntity();
            return obj.LoadAssetNameAndCodWithType(type);
        }

        /// <summary>
        /// Takes the record's own ID, its type and the name to check, in that order, for use when
        /// an existing record is edited.
        /// </summary>
        public bool IsQuseCodeExistnForUpdate(int quseId, int quseType, string uniqueName)
        {
            QusaquseInformationEntity obj =
                    new QusaquseInformationEntity();
            return obj.IsQuseCodeExistnForUpdate(quseId, quseType, uniqueName);
        }
        #endregion 
    }
   
}
