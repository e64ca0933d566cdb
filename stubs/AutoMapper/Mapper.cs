// Sostituto della libreria AutoMapper 4.x (API statica), che il registro NuGet non serve piu':
// contiene solo i membri che il progetto chiama. Una mappa ConvertUsing esegue il suo convertitore,
// anche con sorgente null; una mappa ForAllMembers copia i membri con lo stesso nome dove la
// condizione e' vera.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace AutoMapper
{
    /// <summary>
    /// In this stub, Convert receives a ResolutionContext holding only the source value, and a null
    /// member name for whole-object conversion.
    /// </summary>
    public interface ITypeConverter<TSource, TDestination>
    {
        TDestination Convert(ResolutionContext context);
    }

    /// <summary>
    /// Valore sorgente passato a un convertitore o, per membro, alla condizione di ForAllMembers.
    /// </summary>
    public class ResolutionContext
    {
        public ResolutionContext(object sourceValue, string memberName)
        {
            SourceValue = sourceValue;
            MemberName = memberName;
        }

        public object SourceValue { get; private set; }
        public string MemberName { get; private set; }
        public bool IsSourceValueNull => SourceValue == null;
    }

    public class MemberConfigurationExpression
    {
        internal Func<ResolutionContext, bool> condizione;

        public void Condition(Func<ResolutionContext, bool> condition)
        {
            condizione = condition;
        }
    }

    public abstract class MappingExpression
    {
        internal Type convertitore;
        internal MemberConfigurationExpression membri;
    }

    public class MappingExpression<TSource, TDestination> : MappingExpression
    {

        public void ConvertUsing<TTypeConverter>() where TTypeConverter : ITypeConverter<TSource, TDestination>
        {
            convertitore = typeof(TTypeConverter);
        }

        public void ForAllMembers(Action<MemberConfigurationExpression> memberOptions)
        {
            membri = new MemberConfigurationExpression();
            memberOptions(membri);
        }
    }

    public static class Mapper
    {
        private static readonly Dictionary<Tuple<Type, Type>, MappingExpression> mappe = new Dictionary<Tuple<Type, Type>, MappingExpression>();

        public static void Reset()
        {
            mappe.Clear();
        }

        public static MappingExpression<TSource, TDestination> CreateMap<TSource, TDestination>()
        {
            MappingExpression<TSource, TDestination> mappa = new MappingExpression<TSource, TDestination>();
            mappe[Tuple.Create(typeof(TSource), typeof(TDestination))] = mappa;
            return mappa;
        }

        /// <summary>
        /// Fallisce quando un membro di destinazione di una mappa per membri non ha un membro
        /// sorgente con lo stesso nome.
        /// </summary>
        public static void AssertConfigurationIsValid()
        {
            foreach (var chiave in mappe.Keys)
            {
                if (mappe[chiave].convertitore != null)
                    continue;
                var nonMappati = Membri(chiave.Item2, true).Select(m => m.Name)
                                 .Except(Membri(chiave.Item1, false).Select(m => m.Name)).ToList();
                // This stub throws InvalidOperationException here, while AutoMapper throws its own
                // AutoMapperConfigurationException.
                if (nonMappati.Count > 0)
                    throw new InvalidOperationException(string.Format("Membri di {0} senza corrispondenza in {1}: {2}.",
                        chiave.Item2.Name, chiave.Item1.Name, string.Join(", ", nonMappati)));
            }
        }

        public static TDestination Map<TSource, TDestination>(TSource source)
        {
            MappingExpression trovata;
            // A missing map throws InvalidOperationException in this stub, while AutoMapper throws
            // its own AutoMapperMappingException.
            if (!mappe.TryGetValue(Tuple.Create(typeof(TSource), typeof(TDestination)), out trovata))
                throw new InvalidOperationException(string.Format("Mappa da {0} a {1} non definita.", typeof(TSource).Name, typeof(TDestination).Name));
            MappingExpression<TSource, TDestination> mappa = (MappingExpression<TSource, TDestination>)trovata;

            if (mappa.convertitore != null)
            {
                ITypeConverter<TSource, TDestination> convertitore = (ITypeConverter<TSource, TDestination>)Activator.CreateInstance(mappa.convertitore, true);
                return convertitore.Convert(new ResolutionContext(source, null));
            }
            if (source == null)
                return default(TDestination);

            TDestination destinazione = Activator.CreateInstance<TDestination>();
            Dictionary<string, MemberInfo> sorgenti = Membri(typeof(TSource), false).ToDictionary(m => m.Name);
            foreach (MemberInfo membro in Membri(typeof(TDestination), true))
            {
                MemberInfo sorgente;
                // Names match exactly here, with no flattening of nested members and no type
                // conversion. AutoMapper matches names case-insensitively and flattens.
                if (!sorgenti.TryGetValue(membro.Name, out sorgente))
                    continue;
                object valore = sorgente is FieldInfo ? ((FieldInfo)sorgente).GetValue(source) : ((PropertyInfo)sorgente).GetValue(source, null);
                if (mappa.membri != null && mappa.membri.condizione != null
                    && !mappa.membri.condizione(new ResolutionContext(valore, membro.Name)))
                    continue;
                if (membro is FieldInfo)
                    ((FieldInfo)membro).SetValue(destinazione, valore);
                else
                    ((PropertyInfo)membro).SetValue(destinazione, valore, null);
            }
            return destinazione;
        }

        private static IEnumerable<MemberInfo> Membri(Type tipo, bool scrivibili)
        {
            return tipo.GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => !scrivibili || !f.IsInitOnly).Cast<MemberInfo>()
                .Concat(tipo.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => scrivibili ? p.CanWrite : p.CanRead));
        }
    }
}
