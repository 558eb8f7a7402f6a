namespace EWydanie
{
    partial class MenuGorne
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuGorne));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.buttonOtworz = new System.Windows.Forms.ToolStripButton();
            this.online = new System.Windows.Forms.ToolStripDropDownButton();
            this.subMenuOnlieSgk = new System.Windows.Forms.ToolStripMenuItem();
            this.subMenuOnlieCzk = new System.Windows.Forms.ToolStripMenuItem();
            this.subMenuOnlieGp = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonZamowPrenumerate = new System.Windows.Forms.ToolStripButton();
            this.buttonZamknijProgram = new System.Windows.Forms.ToolStripButton();
            this.buttonWrocNaPierwszyRegal = new System.Windows.Forms.ToolStripButton();
            this.buttonWrocNaDrugiRegal = new System.Windows.Forms.ToolStripButton();
            this.buttonZamknijStrone = new System.Windows.Forms.ToolStripButton();
            this.sepMenu1 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonIdzDoStrony = new System.Windows.Forms.ToolStripButton();
            this.sepMenu2 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonDopasujDoSzerokosci = new System.Windows.Forms.ToolStripButton();
            this.buttonDopasujDoWysokosci = new System.Windows.Forms.ToolStripButton();
            this.buttonPelnyEkran = new System.Windows.Forms.ToolStripButton();
            this.sepMenu3 = new System.Windows.Forms.ToolStripSeparator();
            this.pomniejsz = new System.Windows.Forms.ToolStripButton();
            this.powieksz = new System.Windows.Forms.ToolStripButton();
            this.sepMenu4 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonDrukuj = new System.Windows.Forms.ToolStripButton();
            this.programMenuButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.programSubMenuUstawienia = new System.Windows.Forms.ToolStripMenuItem();
            this.programSubMenuInformacjeOProgramie = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonAktualizacja = new System.Windows.Forms.ToolStripButton();
            this.licencja = new System.Windows.Forms.ToolStripDropDownButton();
            this.subMenuAktywacjaLicencji = new System.Windows.Forms.ToolStripMenuItem();
            this.subMenuInformacjaOLicencji = new System.Windows.Forms.ToolStripMenuItem();
            this.subMenuZwolnijLicencje = new System.Windows.Forms.ToolStripMenuItem();
            this.subMenuTrescLicencji = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.AutoSize = false;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonOtworz,
            this.online,
            this.buttonZamowPrenumerate,
            this.buttonZamknijProgram,
            this.buttonWrocNaPierwszyRegal,
            this.buttonWrocNaDrugiRegal,
            this.buttonZamknijStrone,
            this.sepMenu1,
            this.buttonIdzDoStrony,
            this.sepMenu2,
            this.buttonDopasujDoSzerokosci,
            this.buttonDopasujDoWysokosci,
            this.buttonPelnyEkran,
            this.sepMenu3,
            this.pomniejsz,
            this.powieksz,
            this.sepMenu4,
            this.buttonDrukuj,
            this.programMenuButton,
            this.buttonAktualizacja,
            this.licencja});
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1541, 49);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "toolStrip";
            // 
            // buttonOtworz
            // 
            this.buttonOtworz.Image = global::EWydanie.Properties.Resources._01_otworz;
            this.buttonOtworz.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonOtworz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonOtworz.Name = "buttonOtworz";
            this.buttonOtworz.Size = new System.Drawing.Size(112, 46);
            this.buttonOtworz.Text = "Otwórz";
            this.buttonOtworz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonOtworz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonOtworz.Click += new System.EventHandler(this.buttonOtworz_Click_1);
            this.buttonOtworz.MouseEnter += new System.EventHandler(this.toolStrip_MouseEnter);
            this.buttonOtworz.MouseLeave += new System.EventHandler(this.toolStrip_MouseLeave);
            // 
            // online
            // 
            this.online.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.subMenuOnlieSgk,
            this.subMenuOnlieCzk,
            this.subMenuOnlieGp});
            this.online.Image = global::EWydanie.Properties.Resources._02_czasopisma_online;
            this.online.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.online.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.online.Name = "online";
            this.online.Size = new System.Drawing.Size(124, 46);
            this.online.Text = "Online";
            this.online.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.online.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.online.MouseEnter += new System.EventHandler(this.toolStrip_MouseEnter);
            this.online.MouseLeave += new System.EventHandler(this.toolStrip_MouseLeave);
            // 
            // subMenuOnlieSgk
            // 
            this.subMenuOnlieSgk.Name = "subMenuOnlieSgk";
            this.subMenuOnlieSgk.Size = new System.Drawing.Size(213, 22);
            this.subMenuOnlieSgk.Text = "Gazety Krakowskie info";
            this.subMenuOnlieSgk.Click += new System.EventHandler(this.subMenuOnlieSgk_Click);
            this.subMenuOnlieSgk.MouseEnter += new System.EventHandler(this.menuStripOpcjeZaawansowane_MouseEnter);
            this.subMenuOnlieSgk.MouseLeave += new System.EventHandler(this.menuStripOpcjeZaawansowane_MouseLeave);
            // 
            // subMenuOnlieCzk
            // 
            this.subMenuOnlieCzk.Name = "subMenuOnlieCzk";
            this.subMenuOnlieCzk.Size = new System.Drawing.Size(213, 22);
            this.subMenuOnlieCzk.Text = "Czasopisma Online info";
            this.subMenuOnlieCzk.Click += new System.EventHandler(this.subMenuOnlieCzk_Click);
            this.subMenuOnlieCzk.MouseEnter += new System.EventHandler(this.menuStripOpcjeZaawansowane_MouseEnter);
            this.subMenuOnlieCzk.MouseLeave += new System.EventHandler(this.menuStripOpcjeZaawansowane_MouseLeave);
            // 
            // subMenuOnlieGp
            // 
            this.subMenuOnlieGp.Name = "subMenuOnlieGp";
            this.subMenuOnlieGp.Size = new System.Drawing.Size(213, 22);
            this.subMenuOnlieGp.Text = "Gazety Polskie info";
            this.subMenuOnlieGp.Click += new System.EventHandler(this.subMenuOnlieGp_Click);
            this.subMenuOnlieGp.MouseEnter += new System.EventHandler(this.menuStripOpcjeZaawansowane_MouseEnter);
            this.subMenuOnlieGp.MouseLeave += new System.EventHandler(this.menuStripOpcjeZaawansowane_MouseLeave);
            // 
            // buttonZamowPrenumerate
            // 
            this.buttonZamowPrenumerate.Image = global::EWydanie.Properties.Resources._03_zamow;
            this.buttonZamowPrenumerate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonZamowPrenumerate.Name = "buttonZamowPrenumerate";
            this.buttonZamowPrenumerate.Size = new System.Drawing.Size(122, 46);
            this.buttonZamowPrenumerate.Text = "Zamów prenumerate";
            this.buttonZamowPrenumerate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonZamowPrenumerate.Click += new System.EventHandler(this.subMenuZamowPrenumerate_Click);
            this.buttonZamowPrenumerate.MouseEnter += new System.EventHandler(this.toolStrip_MouseEnter);
            this.buttonZamowPrenumerate.MouseLeave += new System.EventHandler(this.toolStrip_MouseLeave);
            // 
            // buttonZamknijProgram
            // 
            this.buttonZamknijProgram.Image = ((System.Drawing.Image)(resources.GetObject("buttonZamknijProgram.Image")));
            this.buttonZamknijProgram.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonZamknijProgram.Name = "buttonZamknijProgram";
            this.buttonZamknijProgram.Size = new System.Drawing.Size(103, 46);
            this.buttonZamknijProgram.Text = "Zamknij program";
            this.buttonZamknijProgram.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonZamknijProgram.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonZamknijProgram.Click += new System.EventHandler(this.programSubMenuZamknijProgram_Click);
            this.buttonZamknijProgram.MouseEnter += new System.EventHandler(this.toolStrip_MouseEnter);
            this.buttonZamknijProgram.MouseLeave += new System.EventHandler(this.toolStrip_MouseLeave);
            // 
            // buttonWrocNaPierwszyRegal
            // 
            this.buttonWrocNaPierwszyRegal.Image = global::EWydanie.Properties.Resources._07_wroc_na_regal_tytulowy;
            this.buttonWrocNaPierwszyRegal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonWrocNaPierwszyRegal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonWrocNaPierwszyRegal.Name = "buttonWrocNaPierwszyRegal";
            this.buttonWrocNaPierwszyRegal.Size = new System.Drawing.Size(179, 46);
            this.buttonWrocNaPierwszyRegal.Text = "Wróć na regał tyt.";
            this.buttonWrocNaPierwszyRegal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonWrocNaPierwszyRegal.Click += new System.EventHandler(this.menuStripWrocNaPierwszyRegal_Click);
            this.buttonWrocNaPierwszyRegal.MouseEnter += new System.EventHandler(this.toolStrip_MouseEnter);
            this.buttonWrocNaPierwszyRegal.MouseLeave += new System.EventHandler(this.toolStrip_MouseLeave);
            // 
            // buttonWrocNaDrugiRegal
            // 
            this.buttonWrocNaDrugiRegal.Image = global::EWydanie.Properties.Resources._08_wroc_na_regal_wydan;
            this.buttonWrocNaDrugiRegal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonWrocNaDrugiRegal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonWrocNaDrugiRegal.Name = "buttonWrocNaDrugiRegal";
            this.buttonWrocNaDrugiRegal.Size = new System.Drawing.Size(154, 46);
            this.buttonWrocNaDrugiRegal.Text = "Wróć na regał";
            this.buttonWrocNaDrugiRegal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonWrocNaDrugiRegal.Click += new System.EventHandler(this.buttonWrocNaDrugiRegal_Click);
            this.buttonWrocNaDrugiRegal.MouseEnter += new System.EventHandler(this.toolStrip_MouseEnter);
            this.buttonWrocNaDrugiRegal.MouseLeave += new System.EventHandler(this.toolStrip_MouseLeave);
            // 
            // buttonZamknijStrone
            // 
            this.buttonZamknijStrone.Image = ((System.Drawing.Image)(resources.GetObject("buttonZamknijStrone.Image")));
            this.buttonZamknijStrone.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonZamknijStrone.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonZamknijStrone.Name = "buttonZamknijStrone";
            this.buttonZamknijStrone.Size = new System.Drawing.Size(134, 46);
            this.buttonZamknijStrone.Text = "Zamknij stronę";
            this.buttonZamknijStrone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonZamknijStrone.Click += new System.EventHandler(this.buttonZamknijStrone_Click_1);
            this.buttonZamknijStrone.MouseEnter += new System.EventHandler(this.toolStrip_MouseEnter);
            this.buttonZamknijStrone.MouseLeave += new System.EventHandler(this.toolStrip_MouseLeave);
            // 
            // sepMenu1
            // 
            this.sepMenu1.Name = "sepMenu1";
            this.sepMenu1.Size = new System.Drawing.Size(6, 49);
            // 
            // buttonIdzDoStrony
            // 
            this.buttonIdzDoStrony.Image = global::EWydanie.Properties.Resources._09_idz_do_strony;
            this.buttonIdzDoStrony.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonIdzDoStrony.Name = "buttonIdzDoStrony";
            this.buttonIdzDoStrony.Size = new System.Drawing.Size(101, 46);
            this.buttonIdzDoStrony.Text = "Idź do strony";
            this.buttonIdzDoStrony.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonIdzDoStrony.Click += new System.EventHandler(this.buttonIdzDoStrony_Click);
            this.buttonIdzDoStrony.MouseEnter += new System.EventHandler(this.toolStrip_MouseEnter);
            this.buttonIdzDoStrony.MouseLeave += new System.EventHandler(this.toolStrip_MouseLeave);
            // 
            // sepMenu2
            // 
            this.sepMenu2.Name = "sepMenu2";
            this.sepMenu2.Size = new System.Drawing.Size(6, 49);
            // 
            // buttonDopasujDoSzerokosci
            // 
            this.buttonDopasujDoSzerokosci.Image = global::EWydanie.Properties.Resources._12_dopasuj_do_szerokosci;
            this.buttonDopasujDoSzerokosci.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonDopasujDoSzerokosci.Name = "buttonDopasujDoSzerokosci";
            this.buttonDopasujDoSzerokosci.Size = new System.Drawing.Size(128, 46);
            this.buttonDopasujDoSzerokosci.Text = "Dopasuj do szerokości";
            this.buttonDopasujDoSzerokosci.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonDopasujDoSzerokosci.Click += new System.EventHandler(this.subMenuDopasujDoSzerokosci_Click);
            this.buttonDopasujDoSzerokosci.MouseEnter += new System.EventHandler(this.toolStrip_MouseEnter);
            this.buttonDopasujDoSzerokosci.MouseLeave += new System.EventHandler(this.toolStrip_MouseLeave);
            // 
            // buttonDopasujDoWysokosci
            // 
            this.buttonDopasujDoWysokosci.Image = global::EWydanie.Properties.Resources._13_dopasuj_do_wysokosci;
            this.buttonDopasujDoWysokosci.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonDopasujDoWysokosci.Name = "buttonDopasujDoWysokosci";
            this.buttonDopasujDoWysokosci.Size = new System.Drawing.Size(128, 46);
            this.buttonDopasujDoWysokosci.Text = "Dopasuj do wysokości";
            this.buttonDopasujDoWysokosci.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonDopasujDoWysokosci.Click += new System.EventHandler(this.subMenuDopasujDoWysokosci_Click);
            this.buttonDopasujDoWysokosci.MouseEnter += new System.EventHandler(this.toolStrip_MouseEnter);
            this.buttonDopasujDoWysokosci.MouseLeave += new System.EventHandler(this.toolStrip_MouseLeave);
            // 
            // buttonPelnyEkran
            // 
            this.buttonPelnyEkran.Image = global::EWydanie.Properties.Resources._14_pelny_ekran;
            this.buttonPelnyEkran.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonPelnyEkran.Name = "buttonPelnyEkran";
            this.buttonPelnyEkran.Size = new System.Drawing.Size(72, 46);
            this.buttonPelnyEkran.Text = "Pełny ekran";
            this.buttonPelnyEkran.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonPelnyEkran.Click += new System.EventHandler(this.subMenuPelnyEkran_Click);
            this.buttonPelnyEkran.MouseEnter += new System.EventHandler(this.toolStrip_MouseEnter);
            this.buttonPelnyEkran.MouseLeave += new System.EventHandler(this.toolStrip_MouseLeave);
            // 
            // sepMenu3
            // 
            this.sepMenu3.Name = "sepMenu3";
            this.sepMenu3.Size = new System.Drawing.Size(6, 49);
            // 
            // pomniejsz
            // 
            this.pomniejsz.Image = global::EWydanie.Properties.Resources._16_pomniejsz;
            this.pomniejsz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pomniejsz.Name = "pomniejsz";
            this.pomniejsz.Size = new System.Drawing.Size(65, 46);
            this.pomniejsz.Text = "Pomniejsz";
            this.pomniejsz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.pomniejsz.Click += new System.EventHandler(this.pomniejsz_Click);
            this.pomniejsz.MouseEnter += new System.EventHandler(this.toolStrip_MouseEnter);
            this.pomniejsz.MouseLeave += new System.EventHandler(this.toolStrip_MouseLeave);
            // 
            // powieksz
            // 
            this.powieksz.Image = global::EWydanie.Properties.Resources._15_powieksz;
            this.powieksz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.powieksz.Name = "powieksz";
            this.powieksz.Size = new System.Drawing.Size(59, 46);
            this.powieksz.Text = "Powiększ";
            this.powieksz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.powieksz.Click += new System.EventHandler(this.powieksz_Click);
            this.powieksz.MouseEnter += new System.EventHandler(this.toolStrip_MouseEnter);
            this.powieksz.MouseLeave += new System.EventHandler(this.toolStrip_MouseLeave);
            // 
            // sepMenu4
            // 
            this.sepMenu4.Name = "sepMenu4";
            this.sepMenu4.Size = new System.Drawing.Size(6, 49);
            // 
            // buttonDrukuj
            // 
            this.buttonDrukuj.Image = global::EWydanie.Properties.Resources._17_drukuj;
            this.buttonDrukuj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonDrukuj.Name = "buttonDrukuj";
            this.buttonDrukuj.Size = new System.Drawing.Size(82, 43);
            this.buttonDrukuj.Text = "Drukuj";
            this.buttonDrukuj.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonDrukuj.Click += new System.EventHandler(this.buttonDrukuj_Click_1);
            this.buttonDrukuj.MouseEnter += new System.EventHandler(this.toolStrip_MouseEnter);
            this.buttonDrukuj.MouseLeave += new System.EventHandler(this.toolStrip_MouseLeave);
            // 
            // programMenuButton
            // 
            this.programMenuButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.programMenuButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.programSubMenuUstawienia,
            this.programSubMenuInformacjeOProgramie});
            this.programMenuButton.Image = global::EWydanie.Properties.Resources._06_program;
            this.programMenuButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.programMenuButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.programMenuButton.Name = "programMenuButton";
            this.programMenuButton.Size = new System.Drawing.Size(90, 28);
            this.programMenuButton.Text = "Program";
            this.programMenuButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.programMenuButton.MouseEnter += new System.EventHandler(this.toolStrip_MouseEnter);
            this.programMenuButton.MouseLeave += new System.EventHandler(this.toolStrip_MouseLeave);
            // 
            // programSubMenuUstawienia
            // 
            this.programSubMenuUstawienia.Name = "programSubMenuUstawienia";
            this.programSubMenuUstawienia.Size = new System.Drawing.Size(199, 22);
            this.programSubMenuUstawienia.Text = "Ustawienia programu";
            this.programSubMenuUstawienia.Click += new System.EventHandler(this.programSubMenuUstawienia_Click);
            this.programSubMenuUstawienia.MouseEnter += new System.EventHandler(this.menuStripOpcjeZaawansowane_MouseEnter);
            this.programSubMenuUstawienia.MouseLeave += new System.EventHandler(this.menuStripOpcjeZaawansowane_MouseLeave);
            // 
            // programSubMenuInformacjeOProgramie
            // 
            this.programSubMenuInformacjeOProgramie.Name = "programSubMenuInformacjeOProgramie";
            this.programSubMenuInformacjeOProgramie.Size = new System.Drawing.Size(199, 22);
            this.programSubMenuInformacjeOProgramie.Text = "Informacje o programie";
            this.programSubMenuInformacjeOProgramie.Click += new System.EventHandler(this.programSubMenuInformacjeOProgramie_Click);
            this.programSubMenuInformacjeOProgramie.MouseEnter += new System.EventHandler(this.menuStripOpcjeZaawansowane_MouseEnter);
            this.programSubMenuInformacjeOProgramie.MouseLeave += new System.EventHandler(this.menuStripOpcjeZaawansowane_MouseLeave);
            // 
            // buttonAktualizacja
            // 
            this.buttonAktualizacja.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonAktualizacja.Image = global::EWydanie.Properties.Resources._04_aktualizacja;
            this.buttonAktualizacja.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonAktualizacja.Name = "buttonAktualizacja";
            this.buttonAktualizacja.Size = new System.Drawing.Size(98, 28);
            this.buttonAktualizacja.Text = "Aktualizacja";
            this.buttonAktualizacja.Click += new System.EventHandler(this.subMenuAktualizacja_Click);
            this.buttonAktualizacja.MouseEnter += new System.EventHandler(this.toolStrip_MouseEnter);
            this.buttonAktualizacja.MouseLeave += new System.EventHandler(this.toolStrip_MouseLeave);
            // 
            // licencja
            // 
            this.licencja.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.licencja.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.subMenuAktywacjaLicencji,
            this.subMenuInformacjaOLicencji,
            this.subMenuZwolnijLicencje,
            this.subMenuTrescLicencji});
            this.licencja.Image = global::EWydanie.Properties.Resources._05_licencja;
            this.licencja.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.licencja.Name = "licencja";
            this.licencja.Size = new System.Drawing.Size(87, 28);
            this.licencja.Text = "Licencja";
            this.licencja.MouseEnter += new System.EventHandler(this.toolStrip_MouseEnter);
            this.licencja.MouseLeave += new System.EventHandler(this.toolStrip_MouseLeave);
            // 
            // subMenuAktywacjaLicencji
            // 
            this.subMenuAktywacjaLicencji.Name = "subMenuAktywacjaLicencji";
            this.subMenuAktywacjaLicencji.Size = new System.Drawing.Size(233, 22);
            this.subMenuAktywacjaLicencji.Text = "Aktywuj licencję";
            this.subMenuAktywacjaLicencji.Click += new System.EventHandler(this.buttonAktywacjaLicencji_Click);
            this.subMenuAktywacjaLicencji.MouseEnter += new System.EventHandler(this.menuStripOpcjeZaawansowane_MouseEnter);
            this.subMenuAktywacjaLicencji.MouseLeave += new System.EventHandler(this.menuStripOpcjeZaawansowane_MouseLeave);
            // 
            // subMenuInformacjaOLicencji
            // 
            this.subMenuInformacjaOLicencji.Name = "subMenuInformacjaOLicencji";
            this.subMenuInformacjaOLicencji.Size = new System.Drawing.Size(233, 22);
            this.subMenuInformacjaOLicencji.Text = "Informacja o licencji";
            this.subMenuInformacjaOLicencji.Click += new System.EventHandler(this.buttonInformacjaOLicencji_Click);
            this.subMenuInformacjaOLicencji.MouseEnter += new System.EventHandler(this.menuStripOpcjeZaawansowane_MouseEnter);
            this.subMenuInformacjaOLicencji.MouseLeave += new System.EventHandler(this.menuStripOpcjeZaawansowane_MouseLeave);
            // 
            // subMenuZwolnijLicencje
            // 
            this.subMenuZwolnijLicencje.Name = "subMenuZwolnijLicencje";
            this.subMenuZwolnijLicencje.Size = new System.Drawing.Size(233, 22);
            this.subMenuZwolnijLicencje.Text = "Zwolnij licencje";
            this.subMenuZwolnijLicencje.Click += new System.EventHandler(this.subMenuZwolnijLicencje_Click);
            this.subMenuZwolnijLicencje.MouseEnter += new System.EventHandler(this.menuStripOpcjeZaawansowane_MouseEnter);
            this.subMenuZwolnijLicencje.MouseLeave += new System.EventHandler(this.menuStripOpcjeZaawansowane_MouseLeave);
            // 
            // subMenuTrescLicencji
            // 
            this.subMenuTrescLicencji.Name = "subMenuTrescLicencji";
            this.subMenuTrescLicencji.Size = new System.Drawing.Size(233, 22);
            this.subMenuTrescLicencji.Text = "Treść licencji";
            this.subMenuTrescLicencji.Click += new System.EventHandler(this.subMenuTrescLicencji_Click);
            this.subMenuTrescLicencji.MouseEnter += new System.EventHandler(this.menuStripOpcjeZaawansowane_MouseEnter);
            this.subMenuTrescLicencji.MouseLeave += new System.EventHandler(this.menuStripOpcjeZaawansowane_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Silver;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.Color.Silver;
            this.panel1.Location = new System.Drawing.Point(0, 49);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1541, 1);
            this.panel1.TabIndex = 1;
            // 
            // MenuGorne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip);
            this.Name = "MenuGorne";
            this.Size = new System.Drawing.Size(1541, 50);
            this.Load += new System.EventHandler(this.MenuGorne_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton buttonOtworz;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripButton buttonIdzDoStrony;
        private System.Windows.Forms.ToolStripButton buttonDrukuj;
        private System.Windows.Forms.ToolStripSeparator sepMenu2;
        private System.Windows.Forms.ToolStripButton powieksz;
        private System.Windows.Forms.ToolStripButton pomniejsz;
        private System.Windows.Forms.ToolStripButton buttonDopasujDoSzerokosci;
        private System.Windows.Forms.ToolStripButton buttonDopasujDoWysokosci;
        private System.Windows.Forms.ToolStripButton buttonPelnyEkran;
        private System.Windows.Forms.ToolStripSeparator sepMenu4;
        private System.Windows.Forms.ToolStripButton buttonWrocNaDrugiRegal;
        private System.Windows.Forms.ToolStripButton buttonZamknijStrone;
        private System.Windows.Forms.ToolStripButton buttonZamknijProgram;
        private System.Windows.Forms.ToolStripDropDownButton programMenuButton;
        private System.Windows.Forms.ToolStripMenuItem programSubMenuUstawienia;
        private System.Windows.Forms.ToolStripMenuItem programSubMenuInformacjeOProgramie;
        private System.Windows.Forms.ToolStripDropDownButton licencja;
        private System.Windows.Forms.ToolStripMenuItem subMenuAktywacjaLicencji;
        private System.Windows.Forms.ToolStripMenuItem subMenuInformacjaOLicencji;
        private System.Windows.Forms.ToolStripMenuItem subMenuZwolnijLicencje;
        private System.Windows.Forms.ToolStripMenuItem subMenuTrescLicencji;
        private System.Windows.Forms.ToolStripButton buttonAktualizacja;
        private System.Windows.Forms.ToolStripButton buttonWrocNaPierwszyRegal;
        private System.Windows.Forms.ToolStripDropDownButton online;
        private System.Windows.Forms.ToolStripMenuItem subMenuOnlieSgk;
        private System.Windows.Forms.ToolStripMenuItem subMenuOnlieCzk;
        private System.Windows.Forms.ToolStripMenuItem subMenuOnlieGp;
        private System.Windows.Forms.ToolStripSeparator sepMenu1;
        private System.Windows.Forms.ToolStripSeparator sepMenu3;
        private System.Windows.Forms.ToolStripButton buttonZamowPrenumerate;
    }
}
