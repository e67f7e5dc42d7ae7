using System;

namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// Provides a list of valid time zones.
  /// </summary>
  public enum TimeZone
  {
    InternationalDateLine = -12000,
    /// <summary>
    /// Midway Island, Samoa
    /// </summary>
    MidwayIsland = -11000,
    /// <summary>
    /// Hawaii
    /// </summary>
    Hawaii = -10000,
    /// <summary>
    /// Alaska
    /// </summary>
    Alaska = -9000,
    /// <summary>
    /// Pacific Time (US and Canada); Tijuana
    /// </summary>
    Pacific = -8000,
    /// <summary>
    /// Mountain Time (US and Canada)
    /// </summary>
    Mountain = -7000,
    /// <summary>
    /// Arizona
    /// </summary>
    Arizona = -7001,
    /// <summary>
    /// Chihuahua, La Paz, Mazatlan
    /// </summary>
    Mazatlan = -7002,
    /// <summary>
    /// Central Time (US and Canada)
    /// </summary>
    Central = -6000,
    /// <summary>
    /// Central America
    /// </summary>
    CentralAmerica = -6001,
    /// <summary>
    /// Guadalajara, Mexico City, Monterrey
    /// </summary>
    MexicoCity = -6002,
    /// <summary>
    /// Saskatchewan
    /// </summary>
    Saskatchewan = -6003,
    /// <summary>
    /// Eastern Time (US and Canada)
    /// </summary>
    Eastern = -5000,
    /// <summary>
    /// Indiana (East)
    /// </summary>
    Indiana = -5001,
    /// <summary>
    /// Bogota, Lima, Quito
    /// </summary>
    Bogota = -5002,
    /// <summary>
    /// Atlantic Time (Canada)
    /// </summary>
    AtlanticCanada = -4000,
    /// <summary>
    /// Caracas, La Paz
    /// </summary>
    Caracas = -4001,
    /// <summary>
    /// Santiago
    /// </summary>
    Santiago = -4002,
    /// <summary>
    /// Newfoundland
    /// </summary>
    Newfoundland = -3300,
    /// <summary>
    /// Brasilia
    /// </summary>
    Brasilia = -3000,
    /// <summary>
    /// Buenos Aires, Georgetown
    /// </summary>
    BuenosAires = -3001,
    /// <summary>
    /// Greenland
    /// </summary>
    Greenland = -3002,
    /// <summary>
    /// Mid-Atlantic
    /// </summary>
    MidAtlantic = -2000,
    /// <summary>
    /// Azores
    /// </summary>
    Azores = -1000,
    /// <summary>
    /// Cape Verde Is.
    /// </summary>
    CapeVerde = -1001,
    /// <summary>
    /// Universal Coordinated Time
    /// </summary>
    UTC = 0,
    /// <summary>
    /// Greenwich Mean Time
    /// </summary>
    GMT = 1,
    /// <summary>
    /// Casablanca, Monrovia
    /// </summary>
    Monrovia = 2,
    /// <summary>
    /// Amsterdam, Berlin, Rome, Vienna
    /// </summary>
    Berlin = 1000,
    /// <summary>
    /// Brussels, Copenhagen, Madrid, Paris
    /// </summary>
    Paris = 1001,
    /// <summary>
    /// Belgrade, Bratislava, Budapest, Ljubljana, Prague
    /// </summary>
    Prague = 1002,
    /// <summary>
    /// Sarajevo, Skopje, Warsaw, Zagreb
    /// </summary>
    Sarajevo = 1003,
    /// <summary>
    /// West Central Africa
    /// </summary>
    WestCentralAfrica = 1004,
    /// <summary>
    /// Athens, Bucharest, Istanbul
    /// </summary>
    Athens = 2000,
    /// <summary>
    /// Eastern Europe (GMT+2)
    /// </summary>
    EasternEurope = 2001,
    /// <summary>
    /// Cairo (GMT+2)
    /// </summary>
    Cairo = 2002,
    /// <summary>
    /// Harare (GMT+2)
    /// </summary>
    Harare = 2003,
    /// <summary>
    /// Helsinki, Kyiv, Riga, Sofia, Tallinn, Vilnius
    /// </summary>
    Helsinki = 2004,
    /// <summary>
    /// Jerusalem (GMT+2)
    /// </summary>
    Jerusalem = 2005,
    /// <summary>
    /// Moscow (GMT+3)
    /// </summary>
    Moscow = 3000,
    /// <summary>
    /// Riyadh (GMT+3)
    /// </summary>
    Riyadh = 3001,
    /// <summary>
    /// Baghdad (GMT+3)
    /// </summary>
    Baghdad = 3002,
    /// <summary>
    /// Nairobi (GMT+3)
    /// </summary>
    EastAfrica = 3003,
    /// <summary>
    /// Tehran (GMT+3:30)
    /// </summary>
    Tehran = 3300,
    /// <summary>
    /// Abu Dhabi (GMT+4)
    /// </summary>
    AbuDhabi = 4000,
    /// <summary>
    /// Baku, Tbilisi, Yerevan (GMT+4)
    /// </summary>
    Caucasus = 4001,
    /// <summary>
    /// Kabul (GMT+4:30)
    /// </summary>
    Kabul = 4300,
    /// <summary>
    /// Ekaterinburg (GMT+5)
    /// </summary>
    Ekaterinburg = 5000,
    /// <summary>
    /// Islamabad, Karachi (GMT+5)
    /// </summary>
    Islamabad = 5001,
    /// <summary>
    /// Chennai, Kolkata, Mumbai, New Delhi (GMT+5:30)
    /// </summary>
    Kolkata = 5300,
    /// <summary>
    /// Kathmandu (GMT+5:45)
    /// </summary>
    Kathmandu = 5450,
    /// <summary>
    /// Almaty, Novosibirsk (GMT+6)
    /// </summary>
    Almaty = 6000,
    /// <summary>
    /// Astana, Dhaka (GMT+6)
    /// </summary>
    Dhaka = 6001,
    /// <summary>
    /// Sri Jayawardenepura (GMT+6)
    /// </summary>
    SriLanka = 6002,
    /// <summary>
    /// Rangoon (GMT+6:30)
    /// </summary>
    Rangoon = 6300,
    /// <summary>
    /// Bangkok, Hanoi, Jakarta (GMT+7)
    /// </summary>
    Bangkok = 7000,
    /// <summary>
    /// Krasnoyarsk (GMT+7)
    /// </summary>
    Krasnoyarsk = 7001,
    /// <summary>
    /// Beijing, Chongqing, Hong Kong, Urumqi (GMT+8)
    /// </summary>
    Beijing = 8000,
    /// <summary>
    /// Kuala Lumpur, Singapore (GMT+8)
    /// </summary>
    Singapore = 8001,
    /// <summary>
    /// Taipei (GMT+8)
    /// </summary>
    Taipei = 8002,
    /// <summary>
    /// Irkutsk (GMT+8)
    /// </summary>
    Irkutsk = 8003,
    /// <summary>
    /// Perth, Western Australia (GMT+8)
    /// </summary>
    Perth = 8004,
    /// <summary>
    /// Osaka, Sapporo, Tokyo (GMT+9)
    /// </summary>
    Tokyo = 9000,
    /// <summary>
    /// Seoul (GMT+9)
    /// </summary>
    Seoul = 9001,
    /// <summary>
    /// Yakutsk (GMT+9)
    /// </summary>
    Yakutsk = 9002,
    /// <summary>
    /// Adelaide (GMT+9:30)
    /// </summary>
    Adelaide = 9300,
    /// <summary>
    /// Darwin (GMT+9:30)
    /// </summary>
    Darwin = 9301,
    /// <summary>
    /// Sydney, Melbourne (GMT+10)
    /// </summary>
    Sydney = 10000,
    /// <summary>
    /// Guam, Port Moresby (GMT+10)
    /// </summary>
    Guam = 10001,
    /// <summary>
    /// Brisbane (GMT+10)
    /// </summary>
    Brisbane = 10002,
    /// <summary>
    /// Hobart (GMT+10)
    /// </summary>
    Hobart = 10003,
    /// <summary>
    /// Vladivostok (GMT+10)
    /// </summary>
    Vladivostock = 10004,
    /// <summary>
    /// Magadan, Solomon Is., New Caledonia (GMT+11)
    /// </summary>
    Magadan = 11000,
    /// <summary>
    /// Auckland, Wellington (GMT+12)
    /// </summary>
    Wellington = 12000,
    /// <summary>
    /// Fiji Is., Kamchatka, Marshall Is. (GMT+12)
    /// </summary>
    Fiji = 12001,
    /// <summary>
    /// Nuku'alofa (GMT+13)
    /// </summary>
    Tonga = 13000
  }
}
