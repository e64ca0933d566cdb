/*
 * Registers the AutoMapper maps that turn the deserialized 7304 XML contract types into this
 * module's DTOs, and offers a helper that reads the XmlEnum name of an enum value. Most maps hand
 * the work to ITypeConverter classes, while two copy members directly under null conditions.
 * Configure must run before any Mapper.Map call on these types, including the nested calls made
 * inside the converters.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using AutoMapper;
using AcqMod730.DataContract2019;
using AcqMod730.FornituraInpsTesoro7304.Utils.Converter;

namespace AcqMod730.FornituraInpsTesoro7304.Utils
{
    static class AutoMapperConfiguration
    {
        /// <summary>
        /// Reset drops every map registered earlier, so repeated calls start clean. The final
        /// assertion throws if any registered map leaves a destination member unmapped.
        /// </summary>
        internal static void Configure()
        {
            Mapper.Reset();
            ExecuteMapping();
            Mapper.AssertConfigurationIsValid();
        }

        private static void ExecuteMapping()
        {
            Mapper.CreateMap<FornituraInps7304Intestazione, DTO.Intestazione>()
                       .ConvertUsing<FornituraInpsTesoro7304Intestazione2Intestazione>();
            Mapper.CreateMap<FornituraInps7304IntestazioneSoggettoAssFiscale7304, DTO.SoggettoAssFiscale>()
                       .ConvertUsing<FornituraInpsTesoro7304SoggettoAssFiscale73042SoggettoAssFiscale>();
            // Copies only SpazioDisposizioneUtente and SituazioniParticolari, and only when their
            // source value is non-null. Every other member is skipped and keeps its default.
            Mapper.CreateMap<FornituraInps7304IntestazioneInformazioniServizio, DTO.InformazioniServizio>()
                       .ForAllMembers(srs => srs.Condition(srs2 => !srs2.IsSourceValueNull &&
                            (srs2.MemberName == "SpazioDisposizioneUtente" || srs2.MemberName == "SituazioniParticolari")));
            Mapper.CreateMap<Documento_7304, DTO.Documento7304>()
                       .ConvertUsing<Documento_73042Documento7304>();
            Mapper.CreateMap<Documento_7304SoggettoAssFiscale7304, DTO.SoggettoAssFiscale>()
                       .ConvertUsing<Documento_7304SoggettoAssFiscale73042SoggettoAssFiscale>();
            Mapper.CreateMap<Sostituto_Type, DTO.Sostituto>()
                       .ConvertUsing<Sostituto_Type2Sostituto>();
            // Copies every member whose source value is non-null, leaving the destination default
            // otherwise.
            Mapper.CreateMap<Documento_7304AltriDati, DTO.AltriDati>()
                       .ForAllMembers(srs => srs.Condition(srs2 => !srs2.IsSourceValueNull));
        }
    }

    static class ExtensionMethod
    {
        /// <summary>
        /// Returns the Name of the XmlEnum attribute on the matching enum member. It returns null
        /// when TEnum is not an enum, when no member has the value's ToString name (for example an
        /// undefined numeric value), or when the member has no XmlEnum attribute.
        /// </summary>
        public static string GetXmlEnumAttributeValueFromEnum<TEnum>(this TEnum value)
            where TEnum : struct, IConvertible
        {
            Type type = typeof(TEnum);
            if (!type.IsEnum)
                return null;
            MemberInfo memberInfo = type.GetMember(value.ToString()).FirstOrDefault();
            if (memberInfo == null)
                return null;
            XmlEnumAttribute attr = memberInfo.GetCustomAttributes(false).OfType<XmlEnumAttribute>().FirstOrDefault();
            if (attr == null)
                return null;
            return attr.Name;
        }
    }
}
