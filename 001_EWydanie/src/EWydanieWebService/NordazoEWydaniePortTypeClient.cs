namespace EWydanie.EWydanieWebService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class NordazoEWydaniePortTypeClient : System.ServiceModel.ClientBase<NordazoEWydaniePortType>, NordazoEWydaniePortType
    {

        public NordazoEWydaniePortTypeClient() { }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PobierzListePublikacjiInfoResponse NordazoEWydaniePortType.PobierzListePublikacjiInfo(PobierzListePublikacjiInfoRequest request)
        {
            return base.Channel.PobierzListePublikacjiInfo(request);
        }

        public KomunikatEWydanieLista PobierzListePublikacjiInfo(int idProdukt, int rok, string klucz, int idUser)
        {
            PobierzListePublikacjiInfoRequest inValue = new PobierzListePublikacjiInfoRequest();
            inValue.idProdukt = idProdukt;
            inValue.rok = rok;
            inValue.klucz = klucz;
            inValue.idUser = idUser;
            PobierzListePublikacjiInfoResponse retVal = ((NordazoEWydaniePortType)(this)).PobierzListePublikacjiInfo(inValue);
            return retVal.komunikatEWydanieLista;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PobierzListePublikacjiInfoOkladkiResponse NordazoEWydaniePortType.PobierzListePublikacjiInfoOkladki(PobierzListePublikacjiInfoOkladkiRequest request)
        {
            return base.Channel.PobierzListePublikacjiInfoOkladki(request);
        }

        public KomunikatEWydanieLista PobierzListePublikacjiInfoOkladki(int idProdukt, int rok, string klucz, int idUser)
        {
            PobierzListePublikacjiInfoOkladkiRequest inValue = new PobierzListePublikacjiInfoOkladkiRequest();
            inValue.idProdukt = idProdukt;
            inValue.rok = rok;
            inValue.klucz = klucz;
            inValue.idUser = idUser;
            PobierzListePublikacjiInfoOkladkiResponse retVal = ((NordazoEWydaniePortType)(this)).PobierzListePublikacjiInfoOkladki(inValue);
            return retVal.komunikatEWydanieLista;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PobierzListePublikacjiInfoOkladkiMaxResponse NordazoEWydaniePortType.PobierzListePublikacjiInfoOkladkiMax(PobierzListePublikacjiInfoOkladkiMaxRequest request)
        {
            return base.Channel.PobierzListePublikacjiInfoOkladkiMax(request);
        }

        public KomunikatEWydanieLista PobierzListePublikacjiInfoOkladkiMax(int rok, string klucz, int idUser)
        {
            PobierzListePublikacjiInfoOkladkiMaxRequest inValue = new PobierzListePublikacjiInfoOkladkiMaxRequest();
            inValue.rok = rok;
            inValue.klucz = klucz;
            inValue.idUser = idUser;
            PobierzListePublikacjiInfoOkladkiMaxResponse retVal = ((NordazoEWydaniePortType)(this)).PobierzListePublikacjiInfoOkladkiMax(inValue);
            return retVal.komunikatEWydanieLista;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PobierzPublikacjeInfoResponse NordazoEWydaniePortType.PobierzPublikacjeInfo(PobierzPublikacjeInfoRequest request)
        {
            return base.Channel.PobierzPublikacjeInfo(request);
        }

        public KomunikatEWydanie PobierzPublikacjeInfo(string id, int idProduktRodzic, int numerWRoku, int rok, string klucz, int idUser, int idAplikacja, string wersja, string wersjaAplikacji)
        {
            PobierzPublikacjeInfoRequest inValue = new PobierzPublikacjeInfoRequest();
            inValue.id = id;
            inValue.idProduktRodzic = idProduktRodzic;
            inValue.numerWRoku = numerWRoku;
            inValue.rok = rok;
            inValue.klucz = klucz;
            inValue.idUser = idUser;
            inValue.idAplikacja = idAplikacja;
            inValue.wersja = wersja;
            inValue.wersjaAplikacji = wersjaAplikacji;
            PobierzPublikacjeInfoResponse retVal = ((NordazoEWydaniePortType)(this)).PobierzPublikacjeInfo(inValue);
            return retVal.komunikatEWydanie;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PobierzPublikacjeInfoZOkladkaResponse NordazoEWydaniePortType.PobierzPublikacjeInfoZOkladka(PobierzPublikacjeInfoZOkladkaRequest request)
        {
            return base.Channel.PobierzPublikacjeInfoZOkladka(request);
        }

        public KomunikatEWydanie PobierzPublikacjeInfoZOkladka(int idProduktRodzic, int rok, int numerWRoku, int idTyp, string klucz, int idUser)
        {
            PobierzPublikacjeInfoZOkladkaRequest inValue = new PobierzPublikacjeInfoZOkladkaRequest();
            inValue.idProduktRodzic = idProduktRodzic;
            inValue.rok = rok;
            inValue.numerWRoku = numerWRoku;
            inValue.idTyp = idTyp;
            inValue.klucz = klucz;
            inValue.idUser = idUser;
            PobierzPublikacjeInfoZOkladkaResponse retVal = ((NordazoEWydaniePortType)(this)).PobierzPublikacjeInfoZOkladka(inValue);
            return retVal.komunikatEWydanie;
        }
    }
}
