/*
 * Maps between country values and related data: the state list offered for a country, a numeric
 * code that is fixed for eleven countries, whether a country belongs to a hard-coded European set,
 * and which Country an integer system code stands for. Each method is a switch over constants, so
 * they share no mutable state and can be called in any order. GetStates is the only method that
 * reads the static arrays at the end, and it hands back the array itself rather than a copy.
 * FromSystemCountry is the only method that can throw; the other three return a value for any
 * input.
 */
using NorveVia.Kart.UI.Registration.ViewModel;
using NorveVia.UI.Framework.Exceptions;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Kart.UI.Registration.Extensions;

/// <summary>
/// Static so that its methods work as extension methods on Country and int; the internal members
/// keep them within this assembly.
/// </summary>
static class CountryExtensions
{
	/// <summary>
	/// Picks one of the ten static arrays below by country. Every other value, including numbers
	/// that are not defined in the enum, falls to the default arm and gets an empty sequence rather
	/// than null, so callers can enumerate the result without a check. The same shared array comes
	/// back on each call: two calls with Country.Japan both return the one 47-element instance.
	/// </summary>
	internal static IEnumerable<State> GetStates(this Country country) =>
		country switch
		{
			Country.India => _indiaStates,
			Country.Mexico => _mexicoStates,
			Country.Spain => _spainStates,
			Country.Germany => _germanyStates,
			Country.Italy => _italyStates,
			Country.Switzerland => _switzerlandStates,
			Country.Brazil => _brazilStates,
			Country.China => _chinaStates,
			Country.Austria => _austriaStates,
			Country.Japan => _japanStates,
			_ => Enumerable.Empty<State>(),
		};

	/// <summary>
	/// Eleven countries get a fixed odd number from 45 to 65, rising by two in the order listed.
	/// Any other country gets the enum's own underlying integer unchanged. For example,
	/// Country.Georgia gives 53, while Country.France gives (int)Country.France.
	/// </summary>
	internal static int GetRuCountryCode(this Country country) =>
		country switch
		{
			Country.Russia => 45,
			Country.Azerbaijan => 47,
			Country.Armenia => 49,
			Country.Belarus => 51,
			Country.Georgia => 53,
			Country.Kazakhstan => 55,
			Country.Kyrgyzstan => 57,
			Country.Mongolia => 59,
			Country.Tajikistan => 61,
			Country.Turkmenistan => 63,
			Country.Uzbekistan => 65,
			_ => (int)country,
		};

	/// <summary>
	/// True only for the 39 countries named in the single or-pattern below. Every other value gives
	/// false, including Monaco, San Marino, Ukraine and North Macedonia, which are not listed. To
	/// count another country as European, add it to this pattern.
	/// </summary>
	internal static bool IsEurope(this Country country)
	{
		return country switch
		{
			Country.Albania or
				Country.Andorra or
				Country.Austria or
				Country.Belgium or
				Country.BosniaAndHerzegovina or
				Country.Bulgaria or
				Country.Croatia or
				Country.Cyprus or
				Country.Czechia or
				Country.Denmark or
				Country.Estonia or
				Country.FaroeIslands or
				Country.Finland or
				Country.France or
				Country.Germany or
				Country.Greece or
				Country.Hungary or
				Country.Iceland or
				Country.Ireland or
				Country.Italy or
				Country.Latvia or
				Country.Liechtenstein or
				Country.Lithuania or
				Country.Luxembourg or
				Country.Malta or
				Country.Moldova or
				Country.Montenegro or
				Country.Netherlands or
				Country.Norway or
				Country.Poland or
				Country.Portugal or
				Country.Romania or
				Country.Serbia or
				Country.Slovakia or
				Country.Slovenia or
				Country.Spain or
				Country.Sweden or
				Country.Switzerland or
				Country.UnitedKingdom
			=> true,
			_
			=> false,
		};
	}

	/// <summary>
	/// Converts an integer system code to a Country by exact match. The codes are not contiguous:
	/// gaps such as 1, 13 or 16 have no arm and throw UnexpectedValueException carrying the code,
	/// so a new code must be added here before it can be accepted. Several codes share a country,
	/// for example 244 and 252 both give UnitedStates, and 318 and 26286 both give FrenchPolynesia,
	/// so the mapping cannot be reversed one-to-one. The order of the arms does not matter, because
	/// C# rejects a repeated constant in a switch expression.
	/// </summary>
	internal static Country FromSystemCountry(this int systemCountryCode) =>
		systemCountryCode switch
		{
			3 => Country.Afghanistan,
			2 => Country.AntiguaAndBarbuda,
			4 => Country.Algeria,
			5 => Country.Azerbaijan,
			6 => Country.Albania,
			7 => Country.Armenia,
			8 => Country.Andorra,
			9 => Country.Angola,
			10 => Country.AmericanSamoa,
			11 => Country.Argentina,
			12 => Country.Australia,
			14 => Country.Austria,
			17 => Country.Bahrain,
			18 => Country.Barbados,
			19 => Country.Botswana,
			20 => Country.Bermuda,
			21 => Country.Belgium,
			22 => Country.Bahamas,
			23 => Country.Bangladesh,
			24 => Country.Belize,
			25 => Country.BosniaAndHerzegovina,
			26 => Country.Bolivia,
			27 => Country.Myanmar,
			28 => Country.Benin,
			29 => Country.Belarus,
			30 => Country.SolomonIslands,
			32 => Country.Brazil,
			34 => Country.Bhutan,
			35 => Country.Bulgaria,
			37 => Country.BruneiDarussalam,
			38 => Country.Burundi,
			39 => Country.Canada,
			40 => Country.Cambodia,
			41 => Country.Chad,
			42 => Country.SriLanka,
			43 => Country.RepublicOfTheCongo,
			44 => Country.DemocraticRepublicOfTheCongo,
			45 => Country.China,
			46 => Country.Chile,
			49 => Country.Cameroon,
			50 => Country.Comoros,
			51 => Country.Colombia,
			54 => Country.CostaRica,
			55 => Country.CentralAfricanRepublic,
			56 => Country.Cuba,
			57 => Country.CaboVerde,
			59 => Country.Cyprus,
			61 => Country.Denmark,
			62 => Country.Djibouti,
			63 => Country.Dominica,
			65 => Country.DominicanRepublic,
			66 => Country.Ecuador,
			67 => Country.Egypt,
			68 => Country.Ireland,
			69 => Country.EquatorialGuinea,
			70 => Country.Estonia,
			71 => Country.Eritrea,
			72 => Country.ElSalvador,
			73 => Country.Ethiopia,
			75 => Country.Czechia,
			77 => Country.Finland,
			78 => Country.Fiji,
			80 or 21206 => Country.MicronesiaFederatedStatesOf,
			81 => Country.FaroeIslands,
			84 => Country.France,
			86 => Country.Gambia,
			87 => Country.Gabon,
			88 => Country.Georgia,
			89 => Country.Ghana,
			90 => Country.Gibraltar,
			91 => Country.Grenada,
			93 => Country.Greenland,
			94 => Country.Germany,
			98 => Country.Greece,
			99 => Country.Guatemala,
			100 => Country.Guinea,
			101 => Country.Guyana,
			103 => Country.Haiti,
			104 => Country.HongKong,
			106 => Country.Honduras,
			108 => Country.Croatia,
			109 => Country.Hungary,
			110 => Country.Iceland,
			111 => Country.Indonesia,
			113 => Country.India,
			114 => Country.BritishIndianOceanTerritory,
			116 => Country.Iran,
			117 => Country.Israel,
			118 => Country.Italy,
			119 => Country.CoteDIvoire,
			121 => Country.Iraq,
			122 => Country.Japan,
			124 => Country.Jamaica,
			125 or 220 => Country.SvalbardAndJanMayen,
			126 => Country.Jordan,
			129 => Country.Kenya,
			130 => Country.Kyrgyzstan,
			131 => Country.DemocraticPeoplesRepublicOfKorea,
			133 => Country.Kiribati,
			134 => Country.RepublicOfKorea,
			136 => Country.Kuwait,
			137 => Country.Kazakhstan,
			138 => Country.LaoPeoplesDemocraticRepublic,
			139 => Country.Lebanon,
			140 => Country.Latvia,
			141 => Country.Lithuania,
			142 => Country.Liberia,
			143 => Country.Slovakia,
			145 => Country.Liechtenstein,
			146 => Country.Lesotho,
			147 => Country.Luxembourg,
			148 => Country.Libya,
			149 => Country.Madagascar,
			151 => Country.Macao,
			152 => Country.Moldova,
			154 => Country.Mongolia,
			156 => Country.Malawi,
			157 => Country.Mali,
			158 => Country.Monaco,
			159 => Country.Morocco,
			160 => Country.Mauritius,
			162 => Country.Mauritania,
			163 => Country.Malta,
			164 => Country.Oman,
			165 => Country.Maldives,
			166 => Country.Mexico,
			167 => Country.Malaysia,
			168 => Country.Mozambique,
			173 => Country.Niger,
			174 => Country.Vanuatu,
			175 => Country.Nigeria,
			176 => Country.Netherlands,
			177 => Country.Norway,
			178 => Country.Nepal,
			180 => Country.Nauru,
			181 => Country.Suriname,
			182 => Country.Nicaragua,
			183 => Country.NewZealand,
			184 => Country.Palestine,
			185 => Country.Paraguay,
			187 => Country.Peru,
			190 => Country.Pakistan,
			191 => Country.Poland,
			192 => Country.Panama,
			193 => Country.Portugal,
			194 => Country.PapuaNewGuinea,
			195 => Country.Palau,
			196 => Country.GuineaBissau,
			197 => Country.Qatar,
			198 => Country.Reunion,
			199 => Country.MarshallIslands,
			200 => Country.Romania,
			201 => Country.Philippines,
			202 => Country.PuertoRico,
			203 => Country.Russia,
			204 => Country.Rwanda,
			205 => Country.SaudiArabia,
			206 => Country.SaintPierreAndMiquelon,
			207 => Country.SaintKittsAndNevis,
			208 => Country.Seychelles,
			209 => Country.SouthAfrica,
			210 => Country.Senegal,
			212 => Country.Slovenia,
			213 => Country.SierraLeone,
			214 => Country.SanMarino,
			215 => Country.Singapore,
			216 => Country.Somalia,
			217 => Country.Spain,
			218 => Country.SaintLucia,
			219 => Country.Sudan,
			221 => Country.Sweden,
			222 => Country.Syria,
			223 => Country.Switzerland,
			224 => Country.UnitedArabEmirates,
			225 => Country.TrinidadAndTobago,
			227 => Country.Thailand,
			228 => Country.Tajikistan,
			231 => Country.Tonga,
			232 => Country.Togo,
			233 => Country.SaoTomeAndPrincipe,
			234 => Country.Tunisia,
			235 => Country.Turkey,
			236 => Country.Tuvalu,
			237 => Country.Taiwan,
			238 => Country.Turkmenistan,
			239 => Country.Tanzania,
			240 => Country.Uganda,
			241 => Country.Ukraine,
			242 => Country.UnitedKingdom,
			245 => Country.BurkinaFaso,
			246 => Country.Uruguay,
			247 => Country.Uzbekistan,
			248 => Country.SaintVincentAndTheGrenadines,
			249 => Country.Venezuela,
			251 => Country.VietNam,
			244 or 252 => Country.UnitedStates,
			253 => Country.VaticanCityState,
			254 => Country.Namibia,
			259 => Country.Samoa,
			261 => Country.Yemen,
			263 => Country.Zambia,
			264 => Country.Zimbabwe,
			270 => Country.Montenegro,
			271 => Country.Serbia,
			300 => Country.Anguilla,
			276 => Country.SouthSudan,
			302 => Country.Aruba,
			307 => Country.CaymanIslands,
			309 => Country.ChristmasIsland,
			311 => Country.CocosIslands,
			317 => Country.FrenchGuiana,
			318 => Country.FrenchPolynesia,
			319 => Country.FrenchSouthernTerritories,
			321 => Country.Guadeloupe,
			325 => Country.HeardIslandAndMcDonaldIslands,
			330 => Country.Martinique,
			331 => Country.Mayotte,
			332 => Country.Montserrat,
			333 => Country.NetherlandsAntilles,
			334 => Country.NewCaledonia,
			336 => Country.NorfolkIsland,
			337 => Country.NorthernMarianaIslands,
			339 => Country.PitcairnIslands,
			342 => Country.SouthGeorgiaAndTheSouthSandwichIslands,
			343 or 348 => Country.SaintHelenaAscensionAndTristanDaCunha,
			347 => Country.Tokelau,
			349 => Country.TurksAndCaicosIslands,
			351 => Country.BritishVirginIslands,
			352 => Country.WallisAndFutuna,
			15126 => Country.IsleOfMan,
			19618 => Country.NorthMacedonia,
			26286 => Country.FrenchPolynesia,
			30967 => Country.SintMaartenDutchPart,
			31706 => Country.SaintMartin,
			7299303 => Country.TimorLeste,
			10028789 => Country.AlandIslands,
			161832015 => Country.SaintBarthelemy,
			161832258 => Country.BonaireSintEustatiusAndSaba,
			_ => throw new UnexpectedValueException(systemCountryCode),
		};

	#region Static Temp Data

	/// <summary>
	/// India's list for GetStates has 11 entries. GetStates yields them in this order, so Odisha
	/// comes after Rajasthan instead of in alphabetical position.
	/// </summary>
	static readonly State[] _indiaStates = [
			State.Karnataka,
			State.Kerala,
			State.MadhyaPradesh,
			State.Maharashtra,
			State.Manipur,
			State.Meghalaya,
			State.Mizoram,
			State.Nagaland,
			State.Punjab,
			State.Rajasthan,
			State.Odisha,
		];

	/// <summary>
	/// Mexico's ten entries, in alphabetical order. GetStates returns this array directly, so this
	/// sequence is the enumeration order callers see.
	/// </summary>
	static readonly State[] _mexicoStates = [
			State.Mexico,
			State.SanLuisPotosi,
			State.Sinaloa,
			State.Sonora,
			State.Tabasco,
			State.Tamaulipas,
			State.Tlaxcala,
			State.Veracruz,
			State.Yucatan,
			State.Zacatecas,
		];

	/// <summary>
	/// Spain's ten entries. They are alphabetical except Leon, which is last and is therefore also
	/// enumerated last.
	/// </summary>
	static readonly State[] _spainStates = [
			State.Barcelona,
			State.Caceres,
			State.Gerona,
			State.Palencia,
			State.Salamanca,
			State.Segovia,
			State.Soria,
			State.Valladolid,
			State.Zamora,
			State.Leon,
		];

	/// <summary>
	/// Germany's ten entries, in alphabetical order, returned as-is by GetStates for
	/// Country.Germany.
	/// </summary>
	static readonly State[] _germanyStates = [
			State.BadenWuerttemberg,
			State.Bayern,
			State.Berlin,
			State.Brandenburg,
			State.Bremen,
			State.Hamburg,
			State.Hessen,
			State.MecklenburgVorpommern,
			State.Niedersachsen,
			State.NordrheinWestfalen,
		];

	/// <summary>
	/// Italy's ten entries, in alphabetical order, returned as-is by GetStates for Country.Italy.
	/// </summary>
	static readonly State[] _italyStates = [
			State.Molise,
			State.Piemonte,
			State.Puglia,
			State.Sardegna,
			State.Sicilia,
			State.Toscana,
			State.TrentinoAltoAdige,
			State.Umbria,
			State.ValleDAosta,
			State.Veneto,
		];

	/// <summary>
	/// Switzerland's 27 entries. They are not alphabetical, and callers receive them exactly in
	/// this listed order, starting with Waadt and ending with Lichtenstein.
	/// </summary>
	static readonly State[] _switzerlandStates = [
			State.Waadt,
			State.Genf,
			State.Freiburg,
			State.Bern,
			State.Wallis,
			State.Neuenburg,
			State.Jura,
			State.Solothurn,
			State.BaselLandschaft,
			State.BaselStadt,
			State.Aargau,
			State.Luzern,
			State.Obwalden,
			State.Nidwalden,
			State.Zug,
			State.Uri,
			State.Schwyz,
			State.Tessin,
			State.Graubuenden,
			State.StGallen,
			State.Zurich,
			State.Schaffhausen,
			State.Thurgau,
			State.Glarus,
			State.AppenzellAusserrhoden,
			State.AppenzellInnerrhoden,
			State.Lichtenstein,
		];

	/// <summary>
	/// Brazil's 27 entries, in alphabetical order from Acre to Tocantins, returned as-is by
	/// GetStates for Country.Brazil.
	/// </summary>
	static readonly State[] _brazilStates = [
			State.Acre,
			State.Alagoas,
			State.Amapa,
			State.Amazonas,
			State.Bahia,
			State.Ceara,
			State.DistritoFederal,
			State.EspiritoSanto,
			State.Goias,
			State.Maranhao,
			State.MatoGrosso,
			State.MatoGrossoDoSul,
			State.MinasGerais,
			State.Para,
			State.Paraiba,
			State.Parana,
			State.Pernambuco,
			State.Piaui,
			State.RioDeJaneiro,
			State.RioGrandeDoNorte,
			State.RioGrandeDoSul,
			State.Rondonia,
			State.Roraima,
			State.SantaCatarina,
			State.SaoPaulo,
			State.Sergipe,
			State.Tocantins,
		];

	/// <summary>
	/// China's 34 entries, in alphabetical order from Anhui to Zhejiang, returned as-is by
	/// GetStates for Country.China.
	/// </summary>
	static readonly State[] _chinaStates = [
			State.Anhui,
			State.Aomen,
			State.Beijing,
			State.Chongqing,
			State.Fujian,
			State.Gansu,
			State.Guangdong,
			State.Guangxi,
			State.Guizhou,
			State.Hainan,
			State.Hebei,
			State.Heilongjiang,
			State.Henan,
			State.Hubei,
			State.Hunan,
			State.Jiangsu,
			State.Jiangxi,
			State.Jilin,
			State.Liaoning,
			State.NeiMongol,
			State.Ningxia,
			State.Qinghai,
			State.Shaanxi,
			State.Shandong,
			State.Shanghai,
			State.Shanxi,
			State.Sichuan,
			State.Taiwan,
			State.Tianjin,
			State.Xianggang,
			State.Xinjiang,
			State.Xizang,
			State.Yunnan,
			State.Zhejiang,
		];
	
	/// <summary>
	/// Austria's nine entries. They are not alphabetical: Burgenland follows Wien, so enumeration
	/// starts at Steiermark.
	/// </summary>
	static readonly State[] _austriaStates = [
			State.Steiermark,
			State.Tirol,
			State.Vorarlberg,
			State.Wien,
			State.Burgenland,
			State.Kaernten,
			State.Niederoesterreich,
			State.Oberoesterreich,
			State.Salzburg,
		];
	
	/// <summary>
	/// Japan's 47 entries, in alphabetical order from Aichi to Yamanashi. This is the largest list
	/// GetStates can return.
	/// </summary>
	static readonly State[] _japanStates = [
			State.Aichi,
			State.Akita,
			State.Aomori,
			State.Chiba,
			State.Ehime,
			State.Fukui,
			State.Fukuoka,
			State.Fukushima,
			State.Gifu,
			State.Gunma,
			State.Hiroshima,
			State.Hokkaido,
			State.Hyogo,
			State.Ibaraki,
			State.Ishikawa,
			State.Iwate,
			State.Kagawa,
			State.Kagoshima,
			State.Kanagawa,
			State.Kochi,
			State.Kumamoto,
			State.Kyoto,
			State.Mie,
			State.Miyagi,
			State.Miyazaki,
			State.Nagano,
			State.Nagasaki,
			State.Nara,
			State.Niigata,
			State.Oita,
			State.Okayama,
			State.Okinawa,
			State.Osaka,
			State.Saga,
			State.Saitama,
			State.Shiga,
			State.Shimane,
			State.Shizuoka,
			State.Tochigi,
			State.Tokushima,
			State.Tokyo,
			State.Tottori,
			State.Toyama,
			State.Wakayama,
			State.Yamagata,
			State.Yamaguchi,
			State.Yamanashi,
		];

	#endregion
}
