/*
 * Stand-in for AESCrypt.dll, the native library that ZalreTro.AEStoTORVEZAEncrypt
 * (003_TorneVel/src/ZalreTro/AEStoTORVEZAEncrypt.cs) imports with
 *     [DllImport("AESCrypt.dll", EntryPoint = "Encrypt")] string Encrypt(string inputString);
 *     [DllImport("AESCrypt.dll", EntryPoint = "Decrypt")] string Decrypt(string inputString);
 * Built as libAESCrypt.so beside LotusBillingLogin.exe (stubs/native.targets); Mono 6.8 finds
 * that file for the name "AESCrypt.dll" without any <dllmap>.
 *
 * Marshalling the declarations imply (no CharSet => Ansi => under Mono a UTF-8 char*):
 *   - the argument arrives as a NUL-terminated UTF-8 string owned by the caller (may be NULL);
 *   - the returned char* is copied into a managed string and then freed by Mono with
 *     g_free(), which is free(): so every returned string is malloc()ed here. NULL is
 *     returned as a null string.
 *
 * The cipher: AES-256-CBC with PKCS#7 padding (OpenSSL libcrypto), the fixed key and IV
 * below, ciphertext written as standard base64 on one line (with '=' padding).
 * It is the same as
 *     printf %s "$PLAIN" | openssl enc -aes-256-cbc -K <KEY_HEX> -iv <IV_HEX> -a -A
 * and .NET's Aes (CBC, PKCS7) with the same key and IV, so test data can be made either way.
 *
 * Encrypt(plain)  -> base64 ciphertext, or NULL when plain is NULL or OpenSSL fails.
 * Decrypt(base64) -> the plain text, or NULL when the argument is NULL, is not base64
 *                    (whitespace is ignored), is not a whole number of AES blocks or its
 *                    padding does not check out (wrong key / not an AES value).
 */
#include <stdlib.h>
#include <string.h>
#include <openssl/evp.h>

#if defined(_WIN32)
#define AES_EXPORT __declspec(dllexport)
#else
#define AES_EXPORT __attribute__((visibility("default")))
#endif

/* KEY_HEX = 4c6f74757342696c6c696e672d4145532d4b65792d323031392d53746e642d31
 * ("LotusBilling-AES-Key-2019-Stnd-1") */
static const unsigned char aes_key[32] = {
    'L','o','t','u','s','B','i','l','l','i','n','g','-','A','E','S',
    '-','K','e','y','-','2','0','1','9','-','S','t','n','d','-','1'
};
/* IV_HEX = 4c6f7475732d4145532d49562d303031 ("Lotus-AES-IV-001") */
static const unsigned char aes_iv[16] = {
    'L','o','t','u','s','-','A','E','S','-','I','V','-','0','0','1'
};

static const char b64_alphabet[] =
    "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";

/* base64 of len bytes, NUL-terminated, malloc()ed. */
static char *b64_encode(const unsigned char *in, size_t len)
{
    size_t outlen = 4 * ((len + 2) / 3);
    char *out = malloc(outlen + 1);
    size_t i, o = 0;
    if (out == NULL)
        return NULL;
    for (i = 0; i + 2 < len; i += 3) {
        unsigned v = (in[i] << 16) | (in[i + 1] << 8) | in[i + 2];
        out[o++] = b64_alphabet[(v >> 18) & 63];
        out[o++] = b64_alphabet[(v >> 12) & 63];
        out[o++] = b64_alphabet[(v >> 6) & 63];
        out[o++] = b64_alphabet[v & 63];
    }
    if (len - i == 1) {
        unsigned v = in[i] << 16;
        out[o++] = b64_alphabet[(v >> 18) & 63];
        out[o++] = b64_alphabet[(v >> 12) & 63];
        out[o++] = '=';
        out[o++] = '=';
    } else if (len - i == 2) {
        unsigned v = (in[i] << 16) | (in[i + 1] << 8);
        out[o++] = b64_alphabet[(v >> 18) & 63];
        out[o++] = b64_alphabet[(v >> 12) & 63];
        out[o++] = b64_alphabet[(v >> 6) & 63];
        out[o++] = '=';
    }
    out[o] = '\0';
    return out;
}

static int b64_value(char c)
{
    if (c >= 'A' && c <= 'Z') return c - 'A';
    if (c >= 'a' && c <= 'z') return c - 'a' + 26;
    if (c >= '0' && c <= '9') return c - '0' + 52;
    if (c == '+') return 62;
    if (c == '/') return 63;
    return -1;
}

/* Decodes base64 (whitespace ignored, '=' padding optional only at the end).
 * Returns a malloc()ed buffer and its length in *outlen, or NULL if not valid base64. */
static unsigned char *b64_decode(const char *in, size_t *outlen)
{
    size_t len = strlen(in);
    unsigned char *out = malloc(len / 4 * 3 + 3);
    unsigned acc = 0;
    int bits = 0, pad = 0;
    size_t o = 0, count = 0;
    const char *p;
    if (out == NULL)
        return NULL;
    for (p = in; *p; p++) {
        char c = *p;
        int v;
        if (c == ' ' || c == '\t' || c == '\r' || c == '\n')
            continue;
        if (c == '=') {
            pad++;
            count++;
            continue;
        }
        v = b64_value(c);
        if (v < 0 || pad > 0)           /* bad character, or data after padding */
            goto fail;
        acc = (acc << 6) | (unsigned)v;
        bits += 6;
        count++;
        if (bits >= 8) {
            bits -= 8;
            out[o++] = (unsigned char)((acc >> bits) & 0xFF);
        }
    }
    /* With padding the text is a whole number of quads; without it, 1 leftover char is impossible. */
    if (pad > 2 || (pad > 0 && count % 4 != 0) || (pad == 0 && count % 4 == 1))
        goto fail;
    *outlen = o;
    return out;
fail:
    free(out);
    return NULL;
}

/* AES-256-CBC in the given direction; returns malloc()ed output (one spare byte for a NUL). */
static unsigned char *aes_run(int encrypt, const unsigned char *in, size_t inlen, size_t *outlen)
{
    EVP_CIPHER_CTX *ctx;
    unsigned char *out;
    int n1 = 0, n2 = 0;
    if (inlen > (size_t)0x7FFFFFF0)
        return NULL;
    ctx = EVP_CIPHER_CTX_new();
    if (ctx == NULL)
        return NULL;
    out = malloc(inlen + 2 * 16 + 1);
    if (out == NULL
        || EVP_CipherInit_ex(ctx, EVP_aes_256_cbc(), NULL, aes_key, aes_iv, encrypt) != 1
        || EVP_CipherUpdate(ctx, out, &n1, in, (int)inlen) != 1
        || EVP_CipherFinal_ex(ctx, out + n1, &n2) != 1) {
        free(out);
        EVP_CIPHER_CTX_free(ctx);
        return NULL;
    }
    EVP_CIPHER_CTX_free(ctx);
    *outlen = (size_t)n1 + (size_t)n2;
    return out;
}

AES_EXPORT char *Encrypt(const char *inputString)
{
    unsigned char *cipher;
    size_t cipherlen = 0;
    char *text;
    if (inputString == NULL)
        return NULL;
    cipher = aes_run(1, (const unsigned char *)inputString, strlen(inputString), &cipherlen);
    if (cipher == NULL)
        return NULL;
    text = b64_encode(cipher, cipherlen);
    free(cipher);
    return text;
}

AES_EXPORT char *Decrypt(const char *inputString)
{
    unsigned char *cipher, *plain;
    size_t cipherlen = 0, plainlen = 0;
    if (inputString == NULL)
        return NULL;
    cipher = b64_decode(inputString, &cipherlen);
    if (cipher == NULL)
        return NULL;
    if (cipherlen == 0 || cipherlen % 16 != 0) {
        free(cipher);
        return NULL;
    }
    plain = aes_run(0, cipher, cipherlen, &plainlen);
    free(cipher);
    if (plain == NULL)
        return NULL;
    plain[plainlen] = '\0';
    return (char *)plain;
}
