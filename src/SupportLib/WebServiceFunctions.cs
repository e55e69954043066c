using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using SupportLib.ServiceReference;
using SupportLib.DemoService;
using System.Runtime.CompilerServices;

namespace SupportLib
{
	/// <summary>
	/// Wraps the activation and demo SOAP clients. Every public call catches its own exceptions,
	/// logs message and stack trace, and returns a fixed fallback string instead of throwing. Init
	/// must run first.
	/// </summary>
	public class WebServiceFunctions
	{
		private ActivateHardwareSoapClient m_ActivateHardwareClient;

		private DemoServiceSoapClient m_DemoServiceClient;

		private CyneRex.UniPacker.RsaUniPacker m_UniPacker;

		/// <summary>
		/// Only Init sets this. It is true only after both clients and the packer were created
		/// without an exception. The service methods do not check it.
		/// </summary>
		public bool Initialized
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set;
		}

		/// <summary>
		/// Имя продукта для сервиса 
		/// </summary>
		public string NameOfUsing;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string DecryptString(int id)
		{
			return je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(id);
		}

		/// <summary>
		/// Creates the clients only when they are null, so repeated calls reuse them. A new key
		/// pair and packer are built on every call, replacing the previous packer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Init()
		{
			try
			{
				if (this.m_ActivateHardwareClient == null)
				{
					this.m_ActivateHardwareClient = (ActivateHardwareSoapClient)Global.WcfHelpers.WcfSoapHelper.Instance.GetSoapClient<ActivateHardwareSoap>(new ActivateHardwareSoapClient());
				}
				if (this.m_DemoServiceClient == null)
				{
					this.m_DemoServiceClient = (DemoServiceSoapClient)Global.WcfHelpers.WcfSoapHelper.Instance.GetSoapClient<DemoServiceSoap>(new DemoServiceSoapClient());
				}
				// The generated key text is split on a fixed separator and only the first part
				// goes into the packer. If the separator is absent, keyParts[0] is the whole text.
				string keysPair = new CyneRex.UniPacker.RsaUniPacker(null).GenKeysPair();
				string[] keyParts = keysPair.Split(new string[1]
				{
					DecryptString(21902)
				}, StringSplitOptions.None);
				string masterKeys = keyParts[0];
				// All replies from the activation client are decrypted and checked for a signature
				// with this packer, so it must exist before any of those calls.
				m_UniPacker = new CyneRex.UniPacker.RsaUniPacker(masterKeys, new List<string>
				{
					DecryptString(21914)
				});
				Initialized = true;
			}
			catch (Exception ex)
			{
				// On failure the clients created earlier stay assigned, but Initialized is reset
				// to false.
				InstInterface.Logger.WriteE(string.Format(DecryptString(22748), ex.Message, ex.StackTrace));
				Initialized = false;
			}
		}

		/// <summary>
		/// Проверка пользователя в базе с лицензиями. Проверка включает в себя проверку пары Логин и Пароль
		/// </summary>
		/// <param name="login">Логин пользователя</param>
		/// <param name="password">Пароль пользователя (зашифрован хэшем SHA512)</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string IsUserExists(string login, string password)
		{
			try
			{
				// The reply is returned as the service sends it, without the decrypt and signature
				// step the activation calls below use.
				return m_ActivateHardwareClient.IsUserExists(login, password);
			}
			catch (Exception ex)
			{
				InstInterface.Logger.WriteE(string.Format(DecryptString(22852), ex.Message, ex.StackTrace));
				return DecryptString(22952);
			}
		}

		/// <summary>
		/// Регистрация демо-пользователя
		/// </summary>
		/// <param name="login">Логин пользователя</param>
		/// /// <param name="locale">Локализация пользователя</param>
		/// <param name="hash">Пароль пользователя (зашифрован хэшем SHA512)</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string RegisterDemoUser(string login, string locale, string hash)
		{
			try
			{
				// The demo service reply is also returned unchanged, without going through the
				// packer.
				return m_DemoServiceClient.RegisterUser(login, locale, hash);
			}
			catch (Exception ex)
			{
				InstInterface.Logger.WriteE(string.Format(DecryptString(23030), ex.Message, ex.StackTrace));
				// Checks the exception message for one specific substring and returns a distinct
				// string for that case. Every other failure gets the general fallback. The null
				// and whitespace test keeps Contains from running on an empty message.
				if (!string.IsNullOrWhiteSpace(ex.Message) && ex.Message.Contains(DecryptString(23138)))
				{
					return DecryptString(23166);
				}
				return DecryptString(23202);
			}
		}

		/// <summary>
		/// Получение ссылки на архив с лицензионным файлом
		/// </summary>
		/// <param name="login">Логин пользователя</param>
		/// <param name="password">Пароль пользователя (зашифрован хэшем SHA512)</param>
		/// <param name="productTypeID">Идентификатор типа продукта. Берётся из файла конфигурации ActivationTool</param>
		/// <param name="locale">Локализация заказа (en-EN, ru-RU, ...)</param>
		/// <param name="version">Версия продукта</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetSaleForUser(string login, string password, string productTypeID, string locale, string version, string supportLibVersion)
		{
			// Every failure, including a null client or packer when Init has not succeeded, ends
			// in the catch block. Callers always get a string, never an exception, and must tell
			// success from the fallback by its content.
			CyneRex.UniPacker.RsaUniPackerResult rsaUniPackerResult = default(CyneRex.UniPacker.RsaUniPackerResult);
			string result = default(string);
			try
			{
				// The last argument is an empty string encrypted with the per-session packer and
				// sent as Base64. A reply that is not valid Base64 makes FromBase64String throw,
				// which is caught below like a service fault.
				string reply = m_ActivateHardwareClient.GetSaleForUser(login, password, productTypeID, locale, version, supportLibVersion, Convert.ToBase64String(m_UniPacker.EncryptData("")));
				rsaUniPackerResult = m_UniPacker.DecryptData(Convert.FromBase64String(reply));
				// Any decryption error or missing signature is turned into an exception so the
				// reply never reaches the caller and the same catch path supplies the fallback
				// string.
				if (rsaUniPackerResult.IsErrorDecryption || !rsaUniPackerResult.IsSigned)
				{
					throw new Exception(DecryptString(23288));
				}
				result = rsaUniPackerResult.DecriptionResult;
			}
			catch (Exception ex)
			{
				string message = string.Format(DecryptString(23324), ex.Message, ex.StackTrace);
				InstInterface.Logger.WriteE(message);
				result = DecryptString(23428);
			}
			return result;
		}

		/// <summary>
		/// Регистрация оборудования
		/// </summary>
		/// <param name="login">Логин пользователя</param>
		/// <param name="password">Пароль пользователя (зашифрован хэшем SHA512)</param>
		/// <param name="saleId">Идентификатор сделки</param>
		/// <param name="base64HardwareIdFile">Идентификационный файл в виде base64 строки</param>
		/// <param name="computerName">Рекомендованный алиас машины, под которым данная лицензия будет отображаться в списке машин доступных для работы</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string AddHardware(string login, string password, string saleId, string base64HardwareIdFile, string computerName)
		{
			CyneRex.UniPacker.RsaUniPackerResult rsaUniPackerResult = default(CyneRex.UniPacker.RsaUniPackerResult);
			string result = default(string);
			try
			{
				// Same pattern as GetSaleForUser: empty encrypted payload, then decrypt and
				// signature check of the reply.
				string reply = m_ActivateHardwareClient.AddHardware(login, password, saleId, base64HardwareIdFile, computerName, Convert.ToBase64String(m_UniPacker.EncryptData("")));
				rsaUniPackerResult = m_UniPacker.DecryptData(Convert.FromBase64String(reply));
				if (rsaUniPackerResult.IsErrorDecryption || !rsaUniPackerResult.IsSigned)
				{
					throw new Exception(DecryptString(23288));
				}
				result = rsaUniPackerResult.DecriptionResult;
			}
			catch (Exception ex)
			{
				string message = string.Format(DecryptString(23510), ex.Message, ex.StackTrace);
				InstInterface.Logger.WriteE(message);
				result = DecryptString(23608);
			}
			return result;
		}

		/// <summary>
		/// Получение идентификатора машины от сервера (в случае совпадения hash-аутентификации, машина будет найдена и данной заявке будет присвоен новый HardwareID)
		/// </summary>
		/// <param name="login">Логин пользователя</param>
		/// <param name="password">Пароль пользователя (зашифрован хэшем SHA512)</param>
		/// <param name="saleId">Идентификатор сделки</param>
		/// <param name="base64HardwareIdFile">Идентификационный файл в виде base64 строки</param>
		/// <param name="authSeed">HASH-ключ аутентификации</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetHardwareId(string login, string password, string saleId, string base64HardwareIdFile, string authSeed)
		{
			CyneRex.UniPacker.RsaUniPackerResult rsaUniPackerResult = default(CyneRex.UniPacker.RsaUniPackerResult);
			string result = default(string);
			try
			{
				// Same request and reply handling as the other hardware calls.
				string reply = m_ActivateHardwareClient.GetHardwareID(login, password, saleId, base64HardwareIdFile, Convert.ToBase64String(m_UniPacker.EncryptData("")));
				rsaUniPackerResult = m_UniPacker.DecryptData(Convert.FromBase64String(reply));
				if (rsaUniPackerResult.IsErrorDecryption || !rsaUniPackerResult.IsSigned)
				{
					throw new Exception(DecryptString(23288));
				}
				result = rsaUniPackerResult.DecriptionResult;
			}
			catch (Exception ex)
			{
				InstInterface.Logger.WriteE(string.Format(DecryptString(23684), ex.Message, ex.StackTrace));
				result = DecryptString(23786);
			}
			return result;
		}

		/// <summary>
		/// Снятие активации с машины
		/// </summary>
		/// <param name="login">Логин пользователя</param>
		/// <param name="password">Пароль пользователя (зашифрован хэшем SHA512)</param>
		/// <param name="saleId">Идентификатор сделки</param>
		/// <param name="hardwareId">Идентификаиор машины</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string RemoveHardware(string login, string password, string saleId, string hardwareId)
		{
			CyneRex.UniPacker.RsaUniPackerResult rsaUniPackerResult = default(CyneRex.UniPacker.RsaUniPackerResult);
			string result = default(string);
			try
			{
				// Same request and reply handling as the other hardware calls.
				string reply = m_ActivateHardwareClient.RemoveHardware(login, password, saleId, hardwareId, Convert.ToBase64String(m_UniPacker.EncryptData("")));
				rsaUniPackerResult = m_UniPacker.DecryptData(Convert.FromBase64String(reply));
				if (rsaUniPackerResult.IsErrorDecryption || !rsaUniPackerResult.IsSigned)
				{
					throw new Exception(DecryptString(23288));
				}
				result = rsaUniPackerResult.DecriptionResult;
			}
			catch (Exception ex)
			{
				string message = string.Format(DecryptString(23866), ex.Message, ex.StackTrace);
				InstInterface.Logger.WriteE(message);
				result = DecryptString(23970);
			}
			return result;
		}

		/// <summary>
		/// Установка активного статуса для конкретного оборудования по заявке для конкретного пользователя
		/// </summary>
		/// <param name="login">Логин пользователя</param>
		/// <param name="password">Пароль пользователя (зашифрован хэшем SHA512)</param>
		/// <param name="saleId">Идентификатор сделки</param>
		/// <param name="hardwareId">Идентификаиор машины</param>
		/// <param name="status">true - активная машина; false - неактивная машина</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string SetHardwareActivateStatus(string login, string password, string saleId, string hardwareId, bool status)
		{
			CyneRex.UniPacker.RsaUniPackerResult rsaUniPackerResult = default(CyneRex.UniPacker.RsaUniPackerResult);
			string result = default(string);
			try
			{
				// The status flag is sent as a plain SOAP argument; only the empty payload goes
				// through the packer.
				string reply = m_ActivateHardwareClient.SetHardwareActivateStatus(login, password, saleId, hardwareId, status, Convert.ToBase64String(m_UniPacker.EncryptData("")));
				rsaUniPackerResult = m_UniPacker.DecryptData(Convert.FromBase64String(reply));
				if (rsaUniPackerResult.IsErrorDecryption || !rsaUniPackerResult.IsSigned)
				{
					throw new Exception(DecryptString(23288));
				}
				result = rsaUniPackerResult.DecriptionResult;
			}
			catch (Exception ex)
			{
				string message = string.Format(DecryptString(24052), ex.Message, ex.StackTrace);
				InstInterface.Logger.WriteE(message);
				result = DecryptString(24178);
			}
			return result;
		}

		/// <summary>
		/// Загрузка лицензионных файлов
		/// </summary>
		/// <param name="login">Логин пользователя</param>
		/// <param name="pass">Пароль пользователя (зашифрован хэшем SHA512)</param>
		/// <param name="saleid">Идентификатор сделки</param>
		/// <param name="productVersion">Текущая версия продукта</param>
		/// <param name="hardwareId">Идентификаиор машины</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string DownloadLiscenseFiles(string login, string pass, string saleid, string productVersion, string hardwareId)
		{
			CyneRex.UniPacker.RsaUniPackerResult rsaUniPackerResult = default(CyneRex.UniPacker.RsaUniPackerResult);
			string result = default(string);
			try
			{
				// Unlike the other calls, the encrypted payload carries the product version behind
				// a fixed prefix instead of an empty string. A null productVersion concatenates as
				// empty.
				string reply = m_ActivateHardwareClient.DownloadLiscenseFiles(login, pass, saleid, hardwareId, Convert.ToBase64String(m_UniPacker.EncryptData(DecryptString(24282) + productVersion)));
				rsaUniPackerResult = m_UniPacker.DecryptData(Convert.FromBase64String(reply));
				if (rsaUniPackerResult.IsErrorDecryption || !rsaUniPackerResult.IsSigned)
				{
					throw new Exception(DecryptString(23288));
				}
				result = rsaUniPackerResult.DecriptionResult;
			}
			catch (Exception ex)
			{
				string message = string.Format(DecryptString(24302), ex.Message, ex.StackTrace);
				InstInterface.Logger.WriteE(message);
				result = DecryptString(24420);
			}
			return result;
		}

		/// <summary>
		/// Добавление демо сделки для конкретного пользователя
		/// </summary>
		/// <param name="login">Логин пользователя</param>
		/// <param name="pass">Пароль пользователя</param>
		/// <param name="locale">Локализация</param>
		/// <param name="productTypeId">Идентификатор типа продукта</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string AddDemoSale(string login, string pass, string locale, string productTypeId)
		{
			CyneRex.UniPacker.RsaUniPackerResult rsaUniPackerResult = default(CyneRex.UniPacker.RsaUniPackerResult);
			string result = default(string);
			try
			{
				// The product type id travels only inside the encrypted payload, not as a plain
				// argument.
				string reply = m_ActivateHardwareClient.AddDemoSale(login, pass, locale, Convert.ToBase64String(m_UniPacker.EncryptData(productTypeId)));
				rsaUniPackerResult = m_UniPacker.DecryptData(Convert.FromBase64String(reply));
				if (rsaUniPackerResult.IsErrorDecryption || !rsaUniPackerResult.IsSigned)
				{
					throw new Exception(DecryptString(23288));
				}
				result = rsaUniPackerResult.DecriptionResult;
			}
			catch (Exception ex)
			{
				string message = string.Format(DecryptString(24516), ex.Message, ex.StackTrace);
				InstInterface.Logger.WriteE(message);
				result = DecryptString(24614);
			}
			return result;
		}

		/// <summary>
		/// Accepts a login, password and message and returns without doing anything.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReportBug(string login, string pass, string message)
		{
		}
	}
}
