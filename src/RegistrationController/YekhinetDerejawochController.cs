/*
 * Forwards Yekhinet Derejawoch lookup operations to YekhnetDerejawochEntity, creating one instance
 * per call. The entity type name lacks the i that the controller name carries.
 */
using System.Collections.Generic;
using System.Data;
using BridaRa.RegistrationEntity;

namespace ZENNORIA.RegistrationController
{
    public class YekhinetDerejawochController
    {
        public DataTable LoadYekhinetDerejawochData()
        {
            YekhnetDerejawochEntity Yekhnetentitiy = new YekhnetDerejawochEntity();
            return Yekhnetentitiy.LoadYekhinetDerejawochData();
        }

        /// <summary>
        /// Exposed as SaveKehinetDerejawochData but forwards to the entity's
        /// SaveYekhinetDerejawochData, so the public name and the called name differ.
        /// </summary>
        public bool SaveKehinetDerejawochData(Dictionary<string,string> yekehinetDerjawochData)
        {
            YekhnetDerejawochEntity Yekhnetentitiy = new YekhnetDerejawochEntity();
            return Yekhnetentitiy.SaveYekhinetDerejawochData(yekehinetDerjawochData);
        }

        /// <summary>
        /// UpdateYekehinet here calls UpdateYekhinet on the entity.
        /// </summary>
        public bool UpdateYekehinetDerejawochData(Dictionary<string,string> updatedYekehinetDerjawochData) 
        {
            YekhnetDerejawochEntity Yekhnetentitiy = new YekhnetDerejawochEntity();
            return Yekhnetentitiy.UpdateYekhinetDerejawochData(updatedYekehinetDerjawochData);
        }

        /// <summary>
        /// Spelled Yekehinet, unlike the list load LoadYekhinetDerejawochData, so the two are not
        /// overloads of one name.
        /// </summary>
        public DataTable LoadYekehinetDerejawochData(int id)
        {
            YekhnetDerejawochEntity Yekhnetentitiy = new YekhnetDerejawochEntity();
            return Yekhnetentitiy.LoadYekehinetDerejawochData(id);
        }

        public bool IsGivenDataUnique(string name)
        {
            YekhnetDerejawochEntity Yekhnetentitiy = new YekhnetDerejawochEntity();
            return Yekhnetentitiy.IsGivenDataUnique(name);
        }
    }
}
