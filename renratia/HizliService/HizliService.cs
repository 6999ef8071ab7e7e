namespace renratia.HizliService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BirimTuru", Namespace="http://schemas.datacontract.org/2004/07/HizliWebApp.Services")]
    public enum BirimTuru1 : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FaturaAdedi = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AlanBoyutu = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ArsivKasa = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Diger = 3,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CodeListType", Namespace="http://schemas.datacontract.org/2004/07/HizliWebApp.Services")]
    public enum CodeListType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DURUM = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ZARFDURUM = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PROFILE = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FATURATURU = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PARABIRIMI = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BIRIM = 5,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ODEMETURU = 6,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ODEMEKANAL = 7,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IHRACKAYITLI = 8,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ISTISNA = 9,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OZELMATRAH = 10,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TEVKIFAT = 11,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ESYAKAPCINSI = 12,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ESYAGONDERIMSEKLI = 13,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TESLIMSARTI = 14,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ULKE = 15,
    }
}
