using System;
using System.Reflection;
using System.Resources;
using Microsoft.Win32;

namespace MideMex
{
    /// <summary>
    /// Класс для проверки пользовательского кода
    /// </summary>
    public class R_1
    {
        /// <summary>
        /// Алфавит для использования в RC 
        /// </summary>
        private const string CD = "0123456789KMNRTV";

        /// <summary>
        /// Длина кода
        /// </summary>
        private const int CL = 10;

        private Assembly assembly;
        private ResourceManager res_mgr;
        /// <summary>
        /// Set only in F_1, so IC, RC and F_3 need F_1 to have run first.
        /// </summary>
        private Microsoft.Win32.RegistryKey product_key;

        public R_1()
        {
            assembly = Assembly.GetExecutingAssembly();
            res_mgr = new ResourceManager("Resources", assembly);
        }

        /// <summary>
        /// Проверяет состояние программы: зарегистрировал ли пользователь программу его индивидуальным RC
        /// </summary>
        /// <returns>true - если нет нарушений, иначе false</returns>
        public bool F_1()
        {
            // The product name comes from the assembly that called F_1, and at least one
            // AssemblyProductAttribute must be present for pa[0].
            AssemblyProductAttribute[] pa =
                (AssemblyProductAttribute[])
                Assembly.GetCallingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), true);
            string product_full_key = res_mgr.GetString("App_Registry_Area_Key") + "\\" +
                                      res_mgr.GetString("Company") + "\\" + pa[0].Product;
            // This opens the key, or creates it if absent, under LocalMachine.
            product_key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(product_full_key);

            // A missing or badly formed IC is replaced and stored, and this call returns false
            // even if RC is present.
            if (!Check_code_str(this.IC))
            {
                this.IC = F_4();
                return false;
            }
            if (!Check_code_str(this.RC))
                return false;

            return F_3(this.RC);
        }

        /// <summary>
        /// Индивидуальный код
        /// </summary>
        public string IC
        {
            get { return (string) product_key.GetValue("D1"); }
            set { product_key.SetValue("D1", value, Microsoft.Win32.RegistryValueKind.String); }
        }

        /// <summary>
        /// Регистрационный код
        /// </summary>
        public string RC
        {
            get { return (string) product_key.GetValue("D2"); }
            set { product_key.SetValue("D2", value, Microsoft.Win32.RegistryValueKind.String); }
        }

        /// <summary>
        /// Формирование первоначального значения IC для пользователя.
        /// </summary>
        /// <returns>Новый IC</returns>
        private string F_4()
        {
            char[] buffer = new char[CL];
            //Миллисекунды от запуска системы: младшие 20 бит.
            int tmp = System.Math.Abs(Environment.TickCount) & 0xfffff;
            int nn = 0;
            // The low nibble comes first, so tmp = 0x12345 fills the first five slots with
            // "54321".
            while (nn < 5) // 5*4 = 20 бит - сформировать буфер
            {
                buffer[nn++] = CD[tmp & 0x0f];
                tmp /= 0x10;
            }

            //Случайное число в пределах 20 бит.
            Random ra = new Random();
            // NextDouble is below 1, so tmp stays within 0..0xFFFFE and fits the last five
            // nibbles.
            tmp = (int) (ra.NextDouble()*0xfffff);

            while (nn < CL)
            {
                buffer[nn++] = CD[tmp & 0x0f];
                tmp /= 0x10;
            }
            return new string(buffer);
        }

        /// <summary>
        /// Any letter or digit passes, not only the characters of CD.
        /// </summary>
        private bool Check_code_str(string code, int len)
        {
            if (code == null) return false;
            if (code.Length != len) return false;
            for (int i = 0; i < len; i++)
                if (!Char.IsLetterOrDigit(code[i])) return false;

            return true;
        }

        /// <summary>
        /// Проверка формата кода: только буквы и цифры, наличие всех символов
        /// </summary>
        /// <param name="code">RC</param>
        /// <returns>Результат проверки: true - OK</returns>
        public bool Check_code_str(string code)
        {
            return Check_code_str(code, CL);
        }

        /// <summary>
        /// Преобразование формата кода для пользователя XXXXX - XXXXX.
        /// </summary>
        /// <param name="code">Код</param>
        /// <returns>Код в виде (XXXXX - XXXXX)</returns>
        public string UIC(string code)
        {
            // This needs at least 5 characters. A CL-length code gives "XXXXX - XXXXX".
            return String.Format("{0} - {1}", code.Substring(0, 5), code.Substring(5));
        }

        /// <summary>
        /// Проверка кода регистрации
        /// </summary>
        /// <param name="RC">Код регистрации</param>
        /// <returns>Код правильный или нет</returns>
        public bool F_3(string RC)
        {
            if (!Check_code_str(RC))
                return false;

            // The comparison is case-sensitive, and an equal string gives 0.
            return String.Compare(RC, DRC(IC)) == 0;
        }

        /// <summary>
        /// Преобразование индивидуального кода в регистрационный 
        /// </summary>
        /// <param name="IC">Индивидуальный код</param>
        /// <returns>Код регистрации</returns>
        public string DRC(string IC)
        {
            char[] buffer = new char[CL];
            for (int i = 0; i < CL; i++)
            {
                // IC is read from its last character back, so it needs at least CL characters.
                char code = IC[9 - i];
                // Only the low 4 bits of the character code are used, so '5' (0x35) maps to CD[5].
                buffer[i] = CD[Convert.ToInt32(code) & 0x0f];
            }
            return new string(buffer);
        }
    }
}
