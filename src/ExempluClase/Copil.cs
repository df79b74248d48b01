using System;

namespace ExempluClase
{
    class Copil
    {
        /// <summary>
        /// Counts the registered children and also serves as the index of the next free slot in the
        /// shared array.
        /// </summary>
        public static int nr_copii = 0;    
        public const int nr_max = 10;
        private static Copil[] copii = new Copil[nr_max];

        protected string nume;
        public string Nume
        {
            get
            {
                // A name starting with a capital letter comes back unchanged, while any other name
                // is upper-cased in full: "ana" reads as "ANA" and "Ana" as "Ana".
                if (string.IsNullOrEmpty(nume) || Char.IsUpper(nume[0]))
                    return nume;
                else
                    return nume.ToUpper();
            }
            set
            {
                nume = value;
            }
        }

        public static void adaug_copil (Copil c)
        {
            if (nr_copii == nr_max)
                throw new Exception("Prea multi copii");
            // The post-increment stores at the current count, then advances it, so the eleventh
            // call throws before writing.
            copii[nr_copii++] = c;
        }

        public virtual void se_joaca()
        {
            Console.WriteLine("{0} se joaca.", nume);
        }

        public virtual void se_joaca(String jucaria)
        {
            Console.WriteLine("{0} se joaca cu {1}.", nume, jucaria);
        }

        public static void afisare()
        {
            Console.WriteLine("Sunt {0} copii:", nr_copii);
            for (int i = 0; i < nr_copii; i++)
                Console.WriteLine("Nr.{0}. {1}", i + 1, copii[i].nume);
        }

        /// <summary>
        /// Baiat() and Fetita() implicitly run this first, so the name prompt appears before
        /// "(baiat)" or "(fetita)".
        /// </summary>
        public Copil()
        {
            Console.WriteLine("Copilul?");
            nume = Console.ReadLine();
        }

        public Copil(string s)
        {
            nume = s;
        }
    }

    class Baiat : Copil
    {
        public Baiat()
        {
            Console.WriteLine("(baiat)");
        }

        public override void se_joaca()
        {
            Console.WriteLine("{0} chinuie pisica.", nume);
        }
    }

    class Fetita : Copil
    {
        public Fetita()
        {
            Console.WriteLine("(fetita)");
        }

        public Fetita(string s):base(s)
        {
            // base(s) stores the name first, so "Ana" becomes "Fetita Ana".
            nume = "Fetita " + nume;
        }

        public override void se_joaca()
        {
            Console.WriteLine("{0} leagana papusa.", nume);
        } 
    }

    class Program
    {
        static void Main(string[] args)
        {                       

            Fetita f = new Fetita();
            Copil.adaug_copil(f);

            Baiat b = new Baiat();
            Copil.adaug_copil(b);

            // The static type is Copil, but virtual dispatch makes c.se_joaca() print the Baiat
            // text.
            Copil c = new Baiat();
            Copil.adaug_copil(c);

            Copil.afisare();

            f.se_joaca();
            c.se_joaca();
            b.se_joaca();

            // The += reads through the getter, so a lowercase "ana" is saved as "ANA cea
            // nastrusnica".
            f.Nume += " cea nastrusnica";

            Console.WriteLine("Numele copiilor sunt {0}, {1} si {2}", f.Nume, b.Nume, c.Nume);
            
        }
    }
}
