using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;

namespace SupportLib
{
    /// <summary>
    /// Класс для обеспечения функциональности взаимодействия с лицензионным сервером в личном кабинете
    /// </summary>
    public class UserAreaFunctions
    {
        // Используем шаблон Singleton
        private static UserAreaFunctions _instance = null;

        // В члене класса хранится ссылка на объект класса, предоставляющего функциональность веб-сервиса
        private readonly WebServiceFunctions _webService;

        private string _login;
        private string _password;

        /// <summary>
        /// Имя приложения, использующего данный класс (задаётся вызывающей стороной)
        /// </summary>
        public string NameOfUsing
        {
            get { return _webService.NameOfUsing; }
            set { _webService.NameOfUsing = value; }
        }

        /// <summary>
        /// Признак того, что объект веб-сервиса создан и инициализирован
        /// </summary>
        public bool Initialized
        {
            // Checks for null first, so asking before or during construction never dereferences a
            // missing service.
            get { return _webService != null && _webService.Initialized; }
        }

        // Конструктор
        protected UserAreaFunctions()
        {
            _webService = new WebServiceFunctions();
            _webService.Init();
        }

        /// <summary>
        /// Свойство, обеспечивающее получение экземпляра класса UserAreaFunctions (сам класс является Singleton)
        /// </summary>
        public static UserAreaFunctions Instance
        {
            // Lazy creation with no lock; two threads reading Instance at the same time can each
            // build a WebServiceFunctions and call Init on it.
            get{
                if (_instance == null)
                    _instance = new UserAreaFunctions();
                return _instance;
            }
        }

        /// <summary>
        /// Метод, позволяющий узнать, существует ли пользователь с таким именем и паролем.
        /// </summary>
        /// <param name="login">Имя пользователя (логин)</param>
        /// <param name="password">Пароль</param>
        /// <param name="errCode">[out] Код ошибки</param>
        /// <returns>True если такой пользователь на лицензионном сервере есть, иначе False</returns>
        public bool IsUserExists(string login, string password, out ErrCode errCode)
        {
            // The credentials are kept so that ReportBug, which takes only a message, can sign its
            // reports with the last login used. Every public call that takes credentials
            // overwrites them.
            _login = login;
            _password = password;

            // Reply format handled here: exactly OK means success. Any reply with a ':' has its
            // second field taken as the error code, e.g. "ERR:5" gives the code parsed from "5". A
            // reply without ':' that is not OK returns false with ErrCode.None.
            string result = _webService.IsUserExists(login, password);
            string[] parts = result.Split(new char[] {':'});
            if (parts.Length > 1)
                errCode = Utils.ToErrCode(parts[1]);
            else
                errCode = ErrCode.None;
            return result == Constants.RESPONSE_OK;
        }


        /// <summary>
        /// "Регистрирует" нового пользователя с облегчённой процедурой регистрации или возвращает логин и пароль 
        /// уже существующего пользователя с таким компьютером (HWС) для демонстрационной продажи продукта.
        /// </summary>
        /// <param name="login">Предлагаемый пользователем логин</param>
        /// <param name="locale">Локализация интерфейса (может быть null)</param>
        /// <param name="hash">Идентификатор комбинации железо/софт (HWC) компьютера</param>
        /// <param name="errCode">[out] Код ошибки</param>
        /// <returns>При успешной регистрации пользователя, если пользователь с таким HWС уже существует - его логин (или пустая строка), 
        /// иначе сгенерированный логин (или пустая строка); в случае ошибки - ответ сервера с кодом ошибки</returns>
        public string RegisterDemoUser(string login, string locale, string hash, out ErrCode errCode)
        {
            string result = _webService.RegisterDemoUser(login, locale, hash);
            errCode = ErrCode.None;
            // Only replies that start with the error prefix are parsed for a code. Any other
            // reply, a login or an empty string, goes back unchanged as the result.
            if (result.StartsWith(Constants.RESPONSE_ERROR_PREFIX))
            {
                string[] parts = result.Split(new char[] { ':' });
                if (parts.Length > 1)
                    errCode = Utils.ToErrCode(parts[1]);
            }
            return result;
        }

        /// <summary>
        /// Отправляет запрос серверу и разбирает данные, приходящие в ответ. 
        /// Составляет список продаж, сделанных пользователю, с учётом наличия/отсутствия 
        /// доступа для локализации интерфейса. Все полученные продажи отсылаются в вызывающий 
        /// код в виде списка объектов SaleDescription. 
        /// </summary>
        /// <param name="login">Имя пользователя (логин)</param>
        /// <param name="password">Пароль</param>
        /// <param name="product">Описание продукта, для которого запрашиваются лицензии (продажи)</param>
        /// <param name="errCode">[out] Код ошибки</param>
        /// <returns>Список полученных продаж, в случае ошибки null</returns>
        public List<SaleDescription> GetSalesForUser(string login, string password, InstInterface.ProductDescription product, out ErrCode errCode)
        {
            _login = login;
            _password = password;

            List<SaleDescription> salesList = new List<SaleDescription>();
            errCode = ErrCode.None;

            // Получаем версию DLL 
            string dllVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            // The assembly version is sent along so the server can tell which client build is
            // asking.
            string saleDataStr = _webService.GetSaleForUser(login, password, product.TypeID, product.Locale, product.Version, dllVersion);

            try
            {
                // Индустриальным методом извлекаем корректную строку ответа (приводим её к кодировке UTF-8)...
                byte[] replyBytes = Encoding.Default.GetBytes(saleDataStr);
                // Re-encodes the reply: the string is turned into bytes with the system ANSI code
                // page and those bytes are read back as UTF-8. Text that is already proper Unicode
                // is mangled by this, so it only fits a reply whose characters each carry one raw
                // UTF-8 byte.
                saleDataStr = Encoding.UTF8.GetString(replyBytes);
                int xmlStartPos = saleDataStr.IndexOf('<');
                // A '<' at position 0 needs no trimming, and -1 (no '<' at all) leaves the string
                // as is, so LoadXml then throws and the catch below reports ErrorRequest.
                if (xmlStartPos > 0)
                    // Если нашли первый символ '<' и т.о. начало xml-данных, то убираем предыдущие лишние символы
                    saleDataStr = saleDataStr.Substring(xmlStartPos, saleDataStr.Length - xmlStartPos);

                // Пишем в лог сообщение
                InstInterface.Logger.Write(Constants.LOG_PREFIX + "--- WEB-SERVICE ANSWER ---\n" + saleDataStr);

                // Парсим полученную строку XML
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs and entities named in the server reply are never
                // fetched while loading.
                doc.XmlResolver = null;
                doc.LoadXml(saleDataStr);
                // Ищем элемент Response (статус ответа сервера)
                XmlNode responseNode = doc.SelectSingleNode(Constants.XML_RESPONSE);
                // Получаем код ответа сервера
                string code = responseNode.Attributes[Constants.XML_RESPONSE_ATR_CODE].Value;
                // Отсекаем префикс NoError
                if (code.StartsWith(Constants.XML_NOERROR_RESPONSE))
                    code = code.Replace(Constants.XML_NOERROR_RESPONSE, "");

                errCode = Utils.ToErrCode(code);
                // Any server error code ends the parse before the sale nodes are read, so callers
                // get null together with that code.
                if (errCode != ErrCode.None)
                    return null;

                // Ищем в документе все продажи
                XmlNodeList salesNodes = doc.SelectNodes(Constants.XML_SALE);
                // A well-formed reply with no sale elements counts as NoSuchProduct, not as an
                // empty list, so a successful call never returns an empty list.
                if (salesNodes == null || salesNodes.Count == 0)
                {
                    errCode = ErrCode.NoSuchProduct;
                    return null;
                }
                // Заранее создаём объект, обеспечивающий возможность ручного разбора строк, содержащих дату
                CultureInfo serverCulture = CultureInfo.CreateSpecificCulture(Constants.CULTURE_LOCALE);

                // One bad sale element (missing child node, unparsable date, number or bool)
                // throws and fails the whole call, so partly parsed sales are never returned.
                foreach (XmlElement saleNode in salesNodes)
                {
                    // Получаем описание продажи
                    SaleDescription sale = new SaleDescription();
                    sale.Id = saleNode.SelectSingleNode(Constants.XML_SALE_ID).InnerText;
                    sale.ProductPackName = saleNode.SelectSingleNode(Constants.XML_SALE_PRODUCT_PACK).InnerText;
                    sale.SaleDate = DateTime.Parse(saleNode.SelectSingleNode(Constants.XML_SALE_DATE).InnerText, serverCulture);
                    sale.HardwareLimit = Int32.Parse(saleNode.SelectSingleNode(Constants.XML_SALE_HARDWARE_LIMIT).InnerText);
                    sale.ActivatedLimit = Int32.Parse(saleNode.SelectSingleNode(Constants.XML_SALE_ACTIVATED_LIMIT).InnerText);
                    sale.CountOfAvailableRemovals = Int32.Parse(saleNode.SelectSingleNode(Constants.XML_SALE_COUNT_OF_AVAL_REMOVALS).InnerText);

                    // Ищем узел с информацией о компьютерах
                    XmlElement hwDescriptionNode = saleNode[Constants.XML_HD_DESCRIPTION];
                    if (hwDescriptionNode != null && hwDescriptionNode.ChildNodes.Count > 0)
                    {
                        // Получаем описание HardwareDescription
                        foreach (XmlElement computerNode in hwDescriptionNode.ChildNodes)
                        {
                            HardwareDescription hw = new HardwareDescription();
                            hw.Id = computerNode.Attributes[Constants.XML_HD_ID].Value;
                            hw.Name = computerNode.Attributes[Constants.XML_HD_NAME].Value;
                            hw.UsageDate = DateTime.Parse(computerNode.Attributes[Constants.XML_HD_USAGE_DATE].Value, serverCulture);
                            hw.IsActivated = Boolean.Parse(computerNode.Attributes[Constants.XML_HD_IS_ACTIVATED].Value);

                            // Добавляем информацию о компьютере в описание продажи
                            sale.HardwareList.Add(hw);
                        }

                    }
                    // Добавляем описание продажи в список продаж
                    salesList.Add(sale);
                }
            }
            catch (Exception e)
            {
                // Any failure while parsing, whether malformed XML, a missing node or a bad value,
                // is turned into ErrorRequest, logged, and sent to the server through ReportBug.
                errCode = ErrCode.ErrorRequest;
                InstInterface.Logger.WriteE(Constants.LOG_PREFIX + "--- Помилка в роботі з WebService! ---:" + e.Message);
                ReportBug(Constants.LOG_PREFIX + "--- Помилка в роботі з WebService! ---:" + e.Message + "\n" + e.StackTrace);
                return null;
            }
            return salesList;
        }

        /// <summary>
        /// Метод возвращает описание компьютера (продажи), по данным файла для текущего компьютера
        /// </summary>
        /// <param name="login">Имя пользователя (логин)</param>
        /// <param name="password">Пароль</param>
        /// <param name="sale">Продажа в которой необходимо определить компьютер</param>
        /// <param name="base64HardwareIdFile">Base64-строка, содержащая имя файла и файл для определения компьютера (hardwareId)</param>
        /// <param name="errCode">[out] Код ошибки</param>
        /// <returns>Найденный компьютер или null, если это новый компьютер/ошибка операции</returns>
        public HardwareDescription GetHardware(string login, string password, SaleDescription sale, string base64HardwareIdFile, out ErrCode errCode)
        {
            _login = login;
            _password = password;

            // The last argument is always passed as an empty string by this method.
            string result = _webService.GetHardwareId(login, password, sale.Id, base64HardwareIdFile, "");
            string[] parts = result.Split(new char[] { ':' });
            // A reply with no ':' cannot carry either an Id or an error code, so it is reported as
            // a format error.
            if (parts.Length == 1)
            {
                errCode = ErrCode.ErrorResponseFormat;
                return null;
            }
            if (parts[0] == Constants.RESPONSE_OK)
            {
                HardwareDescription hwd = new HardwareDescription();
                hwd.Id = parts[1];
                // The file content sent is kept on the result, so the caller can reuse it without
                // reading the file again.
                hwd.Base64FileContent = base64HardwareIdFile;
                errCode = ErrCode.None;
                return hwd;
            }
            errCode = Utils.ToErrCode(parts[1]);
            return null;
        }

        /// <summary>
        /// Метод, обеспечивающий связь с веб-сервером для добавления нового компьютера в продажу.
        /// </summary>
        /// <param name="login">Имя пользователя (логин)</param>
        /// <param name="password">Пароль</param>
        /// <param name="sale">Продажа в которую добавляется компьютер</param>
        /// <param name="base64HardwareIdFile">Base64-строка, содержащая имя файла и файл для определения компьютера (hardwareId)</param>
        /// <param name="computerName">Имя компьютера (необязательное)</param>
        /// <param name="errCode">[out] Код ошибки</param>
        /// <returns>Объект описывающий добавленный компьютер или null если ошибка обработки ответа сервера</returns>
        public HardwareDescription AddHardware(string login, string password, SaleDescription sale, string base64HardwareIdFile, 
            string computerName, out ErrCode errCode)
        {
            _login = login;
            _password = password;

            string answer = _webService.AddHardware(login, password, sale.Id, base64HardwareIdFile, computerName);
            errCode = ErrCode.None;

            // Произведём разбор результата
            string[] values = answer.Split(new char[] { ':' });
            HardwareDescription hwd = new HardwareDescription();
            // Same reply format as GetHardware: "OK:Id" on success, otherwise the second field is
            // the error code.
            if (values.Length == 1)
            {
                // Ошибка в формате
                errCode = ErrCode.ErrorResponseFormat;
                return null;
            }
            if (values[0] == Constants.RESPONSE_OK)
            {
                // Вставка прошла удачно
                // Строка ответа на корректный запрос имеет структуру: OK:Id
                hwd.Id = values[1];
                // Only the Id is filled in. Name, dates and the activation flag stay at their
                // defaults until the sales are read again.
                return hwd;
            }
            errCode = Utils.ToErrCode(values[1]);
            return null;
        }

        /// <summary>
        /// Удаляет компьютер из продажи
        /// </summary>
        /// <param name="login">Имя пользователя (логин)</param>
        /// <param name="password">Пароль</param>
        /// <param name="sale">Продажа</param>
        /// <param name="hardware">Компьютер для удаления</param>
        /// <param name="errCode">[out] Код ошибки</param>
        /// <returns>True - операция успешно завершена, иначе - False</returns>
        public bool RemoveHardware(string login, string password, SaleDescription sale, HardwareDescription hardware, out ErrCode errCode)
        {
            _login = login;
            _password = password;

            string answer = _webService.RemoveHardware(login, password, sale.Id, hardware.Id);
            errCode = ErrCode.None;
            // Only an exact OK counts as success. An unexpected reply without ':' gives false with
            // ErrCode.None, so callers must check the return value, not only errCode.
            if (answer == Constants.RESPONSE_OK)
            {
                return true;
            }
            else
            {
                string[] parts = answer.Split(new char[] { ':' });
                if (parts.Length > 1)
                    errCode = Utils.ToErrCode(parts[1]);
            }
            return false;
        }

        /// <summary>
        /// Устанавливает (или удаляет) признак активации компьютера
        /// </summary>
        /// <param name="login">Имя пользователя (логин)</param>
        /// <param name="password">Пароль</param>
        /// <param name="sale">Продажа</param>
        /// <param name="hardware">Компьютер</param>
        /// <param name="status">Статус активации (true активирован)</param>
        /// <param name="errCode">[out] Код ошибки</param>
        /// <returns>True - операция успешно завершена, иначе - False</returns>
        public bool SetHardwareActivateStatus(string login, string password, SaleDescription sale, HardwareDescription hardware, bool status, out ErrCode errCode)
        {
            _login = login;
            _password = password;

            string answer = _webService.SetHardwareActivateStatus(login, password, sale.Id, hardware.Id, status);
            errCode = ErrCode.None;
            if (answer == Constants.RESPONSE_OK)
            {
                return true;
            }
            else
            {
                string[] responseValues = answer.Split(new char[] { ':' });
                if (responseValues.Length > 1)
                    errCode = Utils.ToErrCode(responseValues[1]);
            }
            return false;
        }

        /// <summary>
        /// Загружает лицензионный файл с сервера. Предполагается, что продажа, с которой 
        /// связываться данный файл, является доступной.
        /// </summary>
        /// <param name="login">Имя пользователя (логин)</param>
        /// <param name="password">Пароль</param>
        /// <param name="productVersion">Версия продукта</param>
        /// <param name="sale">Продажа</param>
        /// <param name="hardware">Компьютер</param>
        /// <param name="errCode">[out] Код ошибки</param>
        /// <returns>Лицензия или null, если произошла ошибка</returns>
        public InstInterface.License DownloadLiscenseFiles(string login, string password, string productVersion, SaleDescription sale, HardwareDescription hardware,
            out ErrCode errCode)
        {
            _login = login;
            _password = password;

            string answer = _webService.DownloadLiscenseFiles(login, password, sale.Id, productVersion, hardware.Id);
            errCode = ErrCode.None;
            // Every reply without the error prefix is treated as the license body in Base64. A
            // malformed body makes Convert.FromBase64String throw FormatException, which is not
            // caught here.
            if (answer.StartsWith(Constants.RESPONSE_ERROR_PREFIX))
            {
                // При получении ошибки
                string[] parts = answer.Split(new char[] { ':' });
                if (parts.Length > 1)
                    errCode = Utils.ToErrCode(parts[1]);
                return null;
            }
            InstInterface.License license = new InstInterface.License();
            license.Content = Convert.FromBase64String(answer);
            return license;
        }

        /// <summary>
        /// Метод обеспечивает регистрацию новой демо-продажи по выбранным параметрам.
        /// </summary>
        /// <param name="login">Имя пользователя (логин)</param>
        /// <param name="pass">Пароль</param>
        /// <param name="locale">Локализация (может быть null)</param>
        /// <param name="productTypeId">Тип-код продукта</param>
        /// <param name="errCode">[out] Код ошибки</param>
        /// <returns>True если все хорошо, иначе - False</returns>
        public bool AddDemoSale(String login, String pass, String locale, String productTypeId, out ErrCode errCode)
        {
            _login = login;
            _password = pass;

            string answer = _webService.AddDemoSale(login, pass, locale, productTypeId);
            errCode = ErrCode.None;

            // Same OK / "prefix:code" convention as RemoveHardware; a non-OK reply without ':'
            // gives false with ErrCode.None.
            if (answer == Constants.RESPONSE_OK)
            {
                return true;
            }
            string[] parts = answer.Split(new char[] { ':' });
            if (parts.Length > 1)
                errCode = Utils.ToErrCode(parts[1]);
            return false;
        }

        /// <summary>
        /// Sends the report with the credentials of the last call; before any call they are null.
        /// </summary>
        public void ReportBug(string message)
        {
            _webService.ReportBug(_login, _password, message);
        }
    }
}
