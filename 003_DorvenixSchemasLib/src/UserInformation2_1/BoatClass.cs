namespace Dorvenix.SchemasLib.UserInformation2_1 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.sailgps.com/Schemas/UserInformation/2/1")]
    public enum BoatClass {
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3000")]
        Item3000,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("10 Meter")]
        Item10Meter,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11 Meter")]
        Item11Meter,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("110")]
        Item110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("12 Meter")]
        Item12Meter,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("12ft Skiff")]
        Item12ftSkiff,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("14 Foot")]
        Item14Foot,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("16ft Skiff")]
        Item16ftSkiff,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("18ft Skiff")]
        Item18ftSkiff,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("18HT")]
        Item18HT,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2.4 Meter")]
        Item24Meter,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("210")]
        Item210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("29er")]
        Item29er,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("405 (\"Four-oh-five\")")]
        Item405Fourohfive,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("420 (\"Four-twenty\")")]
        Item420Fourtwenty,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("470 (\"Four-seventy\")")]
        Item470Fourseventy,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("49er")]
        Item49er,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5 Meter")]
        Item5Meter,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5.5 Meter")]
        Item55Meter,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("505 (\"Five-oh-five=\")")]
        Item505Fiveohfive,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6 Meter")]
        Item6Meter,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8 Meter")]
        Item8Meter,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("A Class")]
        AClass,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("A Scow")]
        AScow,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Abbott 33")]
        Abbott33,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("A-Catamaran")]
        ACatamaran,
        
        /// <remarks/>
        Access,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Access Dinghy")]
        AccessDinghy,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Achilles 24")]
        Achilles24,
        
        /// <remarks/>
        Adventuress,
        
        /// <remarks/>
        Albacore,
        
        /// <remarks/>
        Aloha,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Antrim 27")]
        Antrim27,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ARC 17")]
        ARC17,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ARC 21")]
        ARC21,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ARC 22")]
        ARC22,
        
        /// <remarks/>
        ASC,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Astus 16.1")]
        Astus161,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Astus 20.1")]
        Astus201,
        
        /// <remarks/>
        Atlantic,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Australian Sharpie")]
        AustralianSharpie,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("B25 Class")]
        B25Class,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Bandit 15")]
        Bandit15,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Barnett 1400")]
        Barnett1400,
        
        /// <remarks/>
        Beachcat,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Beachcomber (22 ft)")]
        Beachcomber22ft,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Beetle Cat")]
        BeetleCat,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Beneteau 36.7")]
        Beneteau367,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("BIC Techno 293")]
        BICTechno293,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Blue Jay")]
        BlueJay,
        
        /// <remarks/>
        Bongo,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Boothbay Harbor")]
        BoothbayHarbor,
        
        /// <remarks/>
        Bosun,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Buccaneer 18")]
        Buccaneer18,
        
        /// <remarks/>
        Buccaneer,
        
        /// <remarks/>
        Bullseye,
        
        /// <remarks/>
        Butterfly,
        
        /// <remarks/>
        Buzz,
        
        /// <remarks/>
        Byte,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("C Class")]
        CClass,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("C Scow ILYA")]
        CScowILYA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("C&C 27")]
        CC27,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("C&C 35 Mk 1")]
        CC35Mk1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("C&C 35")]
        CC35,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("C&C 99")]
        CC99,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Cabot 36")]
        Cabot36,
        
        /// <remarks/>
        Cadet,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Cal 20")]
        Cal20,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Cal 25")]
        Cal25,
        
        /// <remarks/>
        Canoe,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Cape Cod Frosty")]
        CapeCodFrosty,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Capri 14.2")]
        Capri142,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Capri 22")]
        Capri22,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Capri 26")]
        Capri26,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Catalina 22")]
        Catalina22,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Catalina 25")]
        Catalina25,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Catalina 27")]
        Catalina27,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Catalina 28")]
        Catalina28,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Catalina 30")]
        Catalina30,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Catalina 320")]
        Catalina320,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Catalina 34")]
        Catalina34,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Catalina 36")]
        Catalina36,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Catalina 37")]
        Catalina37,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Catalina 38")]
        Catalina38,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Catalina 400")]
        Catalina400,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Catalina 42")]
        Catalina42,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Catalina Yachts")]
        CatalinaYachts,
        
        /// <remarks/>
        CBYRA,
        
        /// <remarks/>
        CFJ,
        
        /// <remarks/>
        Cherub,
        
        /// <remarks/>
        Cheshire,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("C-Lark")]
        CLark,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Club 420")]
        Club420,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Colgate 26")]
        Colgate26,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Colin Archer")]
        ColinArcher,
        
        /// <remarks/>
        Comet,
        
        /// <remarks/>
        Contender,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Contessa 32")]
        Contessa32,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Coronado 15")]
        Coronado15,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Corsair 24")]
        Corsair24,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Corsair 28")]
        Corsair28,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Corsair 36")]
        Corsair36,
        
        /// <remarks/>
        Corsair,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Cotuit Skiff")]
        CotuitSkiff,
        
        /// <remarks/>
        Coyote,
        
        /// <remarks/>
        Coypu,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Crescent Sloop")]
        CrescentSloop,
        
        /// <remarks/>
        Cyclone,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Dart 16")]
        Dart16,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Dart 18")]
        Dart18,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Day Sailer")]
        DaySailer,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DC 10")]
        DC10,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Designer's Choic")]
        DesignersChoic,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Devon Yawl")]
        DevonYawl,
        
        /// <remarks/>
        Didi26,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DN Iceboat")]
        DNIceboat,
        
        /// <remarks/>
        Downeaster,
        
        /// <remarks/>
        Dragon,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Dragonfly 800")]
        Dragonfly800,
        
        /// <remarks/>
        Duster,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("E Scow")]
        EScow,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("El Toro")]
        ElToro,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Elliott 770")]
        Elliott770,
        
        /// <remarks/>
        Ensign,
        
        /// <remarks/>
        Enterprise,
        
        /// <remarks/>
        Escape,
        
        /// <remarks/>
        Etchells,
        
        /// <remarks/>
        Europe,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Evelyn 32")]
        Evelyn32,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Express 37")]
        Express37,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("F 16")]
        F16,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("F-18")]
        F18,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Farr 40")]
        Farr40,
        
        /// <remarks/>
        Farrier,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Fatty Knees")]
        FattyKnees,
        
        /// <remarks/>
        Fife,
        
        /// <remarks/>
        Finn,
        
        /// <remarks/>
        Fireball,
        
        /// <remarks/>
        Firefly,
        
        /// <remarks/>
        FJ,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Flying 15")]
        Flying15,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Flying Dutchman")]
        FlyingDutchman,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Flying Eleven")]
        FlyingEleven,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Flying Fifteen")]
        FlyingFifteen,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Flying Junior")]
        FlyingJunior,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Flying Scot")]
        FlyingScot,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Flying Tiger 10 M")]
        FlyingTiger10M,
        
        /// <remarks/>
        Folkboat,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Folkboat SFB")]
        FolkboatSFB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Force 5")]
        Force5,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Formula 16")]
        Formula16,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Formula 18")]
        Formula18,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Formula Experience")]
        FormulaExperience,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Formula Windsurfing")]
        FormulaWindsurfing,
        
        /// <remarks/>
        Freedom,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Freedom Yachts")]
        FreedomYachts,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Frers 33")]
        Frers33,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Geary 18")]
        Geary18,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Governor's Cup")]
        GovernorsCup,
        
        /// <remarks/>
        GP14,
        
        /// <remarks/>
        Graduate,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Guppy 13")]
        Guppy13,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("H-Boat")]
        HBoat,
        
        /// <remarks/>
        H12,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("H-28")]
        H28,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Hallberg-Rassy")]
        HallbergRassy,
        
        /// <remarks/>
        Hampton,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Harbor 20")]
        Harbor20,
        
        /// <remarks/>
        Hawkfarm,
        
        /// <remarks/>
        Heron,
        
        /// <remarks/>
        Highlander,
        
        /// <remarks/>
        Hobie,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Hobie 14")]
        Hobie14,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Hobie 16")]
        Hobie16,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Hobie 17")]
        Hobie17,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Hobie 18")]
        Hobie18,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Hobie 20")]
        Hobie20,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Hobie 33")]
        Hobie33,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Hobie Tiger")]
        HobieTiger,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Holder 20")]
        Holder20,
        
        /// <remarks/>
        Hornet,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Hunter 23")]
        Hunter23,
        
        /// <remarks/>
        Hybridboard,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Ideal 18")]
        Ideal18,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Idle-along")]
        Idlealong,
        
        /// <remarks/>
        IDRA14,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Impulse 21")]
        Impulse21,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Inland 20")]
        Inland20,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Inter 20")]
        Inter20,
        
        /// <remarks/>
        Interclub,
        
        /// <remarks/>
        Interlake,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("International 14")]
        International14,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("International 806")]
        International806,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("International Americas Cup Class")]
        InternationalAmericasCupClass,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("International Canoe")]
        InternationalCanoe,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("International Fourteen")]
        InternationalFourteen,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("International H-Boat")]
        InternationalHBoat,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("International Twelve")]
        InternationalTwelve,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Intl 420")]
        Intl420,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Intl Canoe")]
        IntlCanoe,
        
        /// <remarks/>
        IOD,
        
        /// <remarks/>
        Iso,
        
        /// <remarks/>
        Isotope,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("J/105")]
        J105,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("J/109 Class")]
        J109Class,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("J/120")]
        J120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("J/22")]
        J22,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("J/24")]
        J24,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("J/27")]
        J27,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("J/29")]
        J29,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("J/30")]
        J30,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("J/34")]
        J34,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("J/35")]
        J35,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("J/37")]
        J37,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("J/40")]
        J40,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("J/44")]
        J44,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("J/80")]
        J80,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("J/92")]
        J92,
        
        /// <remarks/>
        Jacksnipe,
        
        /// <remarks/>
        Javelin,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("J-Class")]
        JClass,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Jersey Skiff")]
        JerseySkiff,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Jet 14")]
        Jet14,
        
        /// <remarks/>
        Jollyboat,
        
        /// <remarks/>
        JY15,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Kendall 32")]
        Kendall32,
        
        /// <remarks/>
        Knarr,
        
        /// <remarks/>
        Knockabout,
        
        /// <remarks/>
        Lark,
        
        /// <remarks/>
        Laser,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Laser 2")]
        Laser2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Laser 2000")]
        Laser2000,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Laser 28")]
        Laser28,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Laser 3000")]
        Laser3000,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Laser 4.7")]
        Laser47,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Laser 4000")]
        Laser4000,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Laser 5000")]
        Laser5000,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Laser Full Rig")]
        LaserFullRig,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Laser Funboat")]
        LaserFunboat,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Laser II")]
        LaserII,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Laser Pico")]
        LaserPico,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Laser Radial")]
        LaserRadial,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Laser Radial Rig")]
        LaserRadialRig,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Laser SB3")]
        LaserSB3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Laser Standard")]
        LaserStandard,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Laser Stratos")]
        LaserStratos,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Laser Vortex")]
        LaserVortex,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Lehman 12")]
        Lehman12,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Lido 14")]
        Lido14,
        
        /// <remarks/>
        Lightning,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Luders 16")]
        Luders16,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("M Scow")]
        MScow,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("M-20")]
        M20,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Manhasset Bay")]
        ManhassetBay,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Manly Junior")]
        ManlyJunior,
        
        /// <remarks/>
        Mariner,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Marshall 22")]
        Marshall22,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Martin 16")]
        Martin16,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Martin 242")]
        Martin242,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Maxi Yacht")]
        MaxiYacht,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MC Scow")]
        MCScow,
        
        /// <remarks/>
        Megabyte,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Melges 24")]
        Melges24,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Melges 32")]
        Melges32,
        
        /// <remarks/>
        Mercury,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Merlin Rocket")]
        MerlinRocket,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Mini Class")]
        MiniClass,
        
        /// <remarks/>
        Mirror,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Mistral (Des Townson)")]
        MistralDesTownson,
        
        /// <remarks/>
        Mobjack,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Monark 540")]
        Monark540,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Moore 24")]
        Moore24,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Moth, Classic")]
        MothClassic,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Moth, Modern")]
        MothModern,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Mumm 30")]
        Mumm30,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Musto Skiff")]
        MustoSkiff,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Mutineer 15")]
        Mutineer15,
        
        /// <remarks/>
        Mutineer,
        
        /// <remarks/>
        Mystere,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Mystere 4.3")]
        Mystere43,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("N-10/Turnabout")]
        N10Turnabout,
        
        /// <remarks/>
        NACRA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Naples Sabot")]
        NaplesSabot,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("National 12")]
        National12,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Nat\'l One Design")]
        NatlOneDesign,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Navy 44")]
        Navy44,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Neil Pryde RS:X")]
        NeilPrydeRSX,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("New York 36")]
        NewYork36,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Newport 30")]
        Newport30,
        
        /// <remarks/>
        Nonsuch,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("North American 4")]
        NorthAmerican4,
        
        /// <remarks/>
        OD35,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("O\'Day DaySailer")]
        ODayDaySailer,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("OK Dinghy")]
        OKDinghy,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Olson 25")]
        Olson25,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Olson 30")]
        Olson30,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Olson 34")]
        Olson34,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("One-Design 14")]
        OneDesign14,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Open 5.70")]
        Open570,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Open 50 Monohull")]
        Open50Monohull,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Open 60 Monohull")]
        Open60Monohull,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("O\'Pen BIC")]
        OPenBIC,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Open Ocean Performance Sixties")]
        OpenOceanPerformanceSixties,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Open Unlimited")]
        OpenUnlimited,
        
        /// <remarks/>
        Optimist,
        
        /// <remarks/>
        Osprey,
        
        /// <remarks/>
        Otter,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("P Class")]
        PClass,
        
        /// <remarks/>
        Pacer,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Pearson Triton")]
        PearsonTriton,
        
        /// <remarks/>
        Penguin,
        
        /// <remarks/>
        Pirate,
        
        /// <remarks/>
        Pixel,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Precision 15")]
        Precision15,
        
        /// <remarks/>
        Proa,
        
        /// <remarks/>
        Prodigy,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Puddle Duck Racer")]
        PuddleDuckRacer,
        
        /// <remarks/>
        Raider,
        
        /// <remarks/>
        Rainbow,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Ranger 20")]
        Ranger20,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Ranger 23")]
        Ranger23,
        
        /// <remarks/>
        Raven,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Rawson 26")]
        Rawson26,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("RC 27")]
        RC27,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("RC 30")]
        RC30,
        
        /// <remarks/>
        Rebel,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Red Witch")]
        RedWitch,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Reynolds 33 Cat")]
        Reynolds33Cat,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Rhodes 18")]
        Rhodes18,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Rhodes 19")]
        Rhodes19,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Ross 930")]
        Ross930,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("RS Feva")]
        RSFeva,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("RS K6")]
        RSK6,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("RS Vareo")]
        RSVareo,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("RS Vision")]
        RSVision,
        
        /// <remarks/>
        RS200,
        
        /// <remarks/>
        RS300,
        
        /// <remarks/>
        RS400,
        
        /// <remarks/>
        RS500,
        
        /// <remarks/>
        RS600,
        
        /// <remarks/>
        RS700,
        
        /// <remarks/>
        RS800,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("RSK6")]
        RSK61,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("S2 6.7")]
        S267,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("S2 7.9")]
        S279,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("S2 9.1")]
        S291,
        
        /// <remarks/>
        Sabot,
        
        /// <remarks/>
        Sabre,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Salcombe Yawl")]
        SalcombeYawl,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("San Juan 21")]
        SanJuan21,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("San Juan 24")]
        SanJuan24,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Santa Cruz 27")]
        SantaCruz27,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Santana 20")]
        Santana20,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Santana 23")]
        Santana23,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Santana 30/30")]
        Santana3030,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Schock 35")]
        Schock35,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Scorpion (dinghy)")]
        Scorpiondinghy,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Scow (A, C, E, MC, M16, 17)")]
        ScowACEMCM1617,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Sea Bright")]
        SeaBright,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Sea Shell")]
        SeaShell,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Sea Spray")]
        SeaSpray,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Sea Sprite 34")]
        SeaSprite34,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Shark (sloop)")]
        Sharksloop,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Shark 24")]
        Shark24,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Shark catamaran")]
        Sharkcatamaran,
        
        /// <remarks/>
        Sharpie,
        
        /// <remarks/>
        Shields,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SL 16")]
        SL16,
        
        /// <remarks/>
        Snipe,
        
        /// <remarks/>
        Soling,
        
        /// <remarks/>
        Solo,
        
        /// <remarks/>
        Sonar,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Soverel 27")]
        Soverel27,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Soverel 33")]
        Soverel33,
        
        /// <remarks/>
        Spice,
        
        /// <remarks/>
        Spiral,
        
        /// <remarks/>
        Splash,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Sport 14")]
        Sport14,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Sport 16")]
        Sport16,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Sprint 15")]
        Sprint15,
        
        /// <remarks/>
        Squib,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SR Max")]
        SRMax,
        
        /// <remarks/>
        Star,
        
        /// <remarks/>
        Stella,
        
        /// <remarks/>
        Streaker,
        
        /// <remarks/>
        Sunburst,
        
        /// <remarks/>
        Sunfish,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Swan 45")]
        Swan45,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Sweet 16")]
        Sweet16,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Swift Solo")]
        SwiftSolo,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Sydney 38")]
        Sydney38,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("T-10")]
        T10,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Taipan 4.9")]
        Taipan49,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Tanzer 16")]
        Tanzer16,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Tanzer 22")]
        Tanzer22,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Tartan 34")]
        Tartan34,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Tartan Pride 270")]
        TartanPride270,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Tartan Ten")]
        TartanTen,
        
        /// <remarks/>
        Tasar,
        
        /// <remarks/>
        Tauranga,
        
        /// <remarks/>
        Tempest,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Thames A Class Rater")]
        ThamesAClassRater,
        
        /// <remarks/>
        Thistle,
        
        /// <remarks/>
        Thunderbird,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Top Hat 25")]
        TopHat25,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Topaz Magno")]
        TopazMagno,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Topaz Omega")]
        TopazOmega,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Topaz Taz")]
        TopazTaz,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Topaz Vibe")]
        TopazVibe,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Topaz Xenon Cruz")]
        TopazXenonCruz,
        
        /// <remarks/>
        Topper,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Topper Topaz")]
        TopperTopaz,
        
        /// <remarks/>
        Tornado,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Town Class")]
        TownClass,
        
        /// <remarks/>
        Triton,
        
        /// <remarks/>
        Turnabout,
        
        /// <remarks/>
        Turtle,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Twinkles 10 & 12")]
        Twinkles1012,
        
        /// <remarks/>
        Udell,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Ultimate 20")]
        Ultimate20,
        
        /// <remarks/>
        Unicorn,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("US 1")]
        US1,
        
        /// <remarks/>
        Vagabond,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Vanguard 15")]
        Vanguard15,
        
        /// <remarks/>
        Vaurien,
        
        /// <remarks/>
        Vector,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Victory 21")]
        Victory21,
        
        /// <remarks/>
        Vindц,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Viper 640")]
        Viper640,
        
        /// <remarks/>
        Wanderer,
        
        /// <remarks/>
        Wave,
        
        /// <remarks/>
        Wayfarer,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Westsail 32")]
        Westsail32,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Wianno Senior")]
        WiannoSenior,
        
        /// <remarks/>
        Windmill,
        
        /// <remarks/>
        Woodpussy,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("X Boat")]
        XBoat,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Y-Flyer")]
        YFlyer,
        
        /// <remarks/>
        Yingling,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Z Class (aka Zeddie, Takapuna)")]
        ZClassakaZeddieTakapuna,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Zephyr (Des Townson)")]
        ZephyrDesTownson,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Zoom 8")]
        Zoom8,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Elliot 5.9")]
        Elliot59,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Elliot 6")]
        Elliot6,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Elliot 6.5")]
        Elliot65,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Elliot 7")]
        Elliot7,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Elliot 7.4")]
        Elliot74,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Elliot 7.8")]
        Elliot78,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Farr 5000")]
        Farr5000,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Farr 6000")]
        Farr6000,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Farr 740 Sport")]
        Farr740Sport,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Farr 7.5")]
        Farr75,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Farr 1020")]
        Farr1020,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Noelex 22")]
        Noelex22,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Noelex 25")]
        Noelex25,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Ross 680")]
        Ross680,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Ross 780")]
        Ross780,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Young 88")]
        Young88,
    }
}
