/*
 * Sostituto di urlmon.dll (libreria di sistema di Windows) per Mono su Linux.
 * Fornisce solo FindMimeFromData, chiamata via DllImport da FileUtilities.GetMimeFromFile
 * e da FileManager.GetMime: il riconoscimento del contenuto e' affidato a libmagic.
 * Il tipo MIME torna come stringa UTF-16 allocata con malloc, che Marshal.FreeCoTaskMem libera.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <magic.h>

#define S_OK 0
#define E_INVALIDARG ((int32_t)0x80070057)
#define E_OUTOFMEMORY ((int32_t)0x8007000E)
#define E_FAIL ((int32_t)0x80004005)

int32_t FindMimeFromData(void *pBC, const uint16_t *pwzUrl, const unsigned char *pBuffer, int32_t cbSize,
                         const uint16_t *pwzMimeProposed, int32_t dwMimeFlags, uint16_t **ppwzMimeOut,
                         int32_t dwReserved)
{
    (void)pBC; (void)pwzUrl; (void)pwzMimeProposed; (void)dwMimeFlags; (void)dwReserved;
    if (ppwzMimeOut == NULL || (pBuffer == NULL && cbSize > 0) || cbSize < 0)
        return E_INVALIDARG;
    *ppwzMimeOut = NULL;

    magic_t cookie = magic_open(MAGIC_MIME_TYPE);
    if (cookie == NULL)
        return E_FAIL;
    if (magic_load(cookie, NULL) != 0) {
        magic_close(cookie);
        return E_FAIL;
    }
    const char *mime = magic_buffer(cookie, pBuffer, (size_t)cbSize);
    if (mime == NULL) {
        magic_close(cookie);
        return E_FAIL;
    }

    size_t len = strlen(mime);
    uint16_t *out = malloc((len + 1) * sizeof(uint16_t));
    if (out == NULL) {
        magic_close(cookie);
        return E_OUTOFMEMORY;
    }
    for (size_t i = 0; i < len; i++)
        out[i] = (unsigned char)mime[i];
    out[len] = 0;
    magic_close(cookie);

    *ppwzMimeOut = out;
    return S_OK;
}
